/*
 * Exposes this state object's per-texture-unit settings as typed properties that designer tools
 * can show: the magnification filter for units 24 to 31 and the S-coordinate wrap mode for units 0
 * to 31. Each property is a thin view over a backing field named for the same setting and unit. It
 * converts between that field's numeric m_data and an enum on every read and write, and caches
 * nothing. The System.ComponentModel attributes group the properties by texture unit, attach help
 * text and mark them read-only for tools such as a property grid. The class is partial, so other
 * parts declare the backing fields and can change them, and the next get returns the new value.
 */
using System.ComponentModel;


namespace Database.Liaisons.OpenGL.Structures
{
	public partial class GLTexture_State_1_x : StateComponent
	{
		/// <summary>
		/// A designer groups properties by their Category string. This magnification filter for
		/// unit 24 therefore appears under the same heading as Texture2DWrapS_24 further down, and
		/// with any other property in the class that carries the same string.
		/// </summary>
		[Category("TextureUnit24")]
		[Description(@"GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.

GL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.")]
		[ReadOnly(true)]
		public Texture2DMagFilter_type Texture2DMagFilter_24
		{
			// The getter casts the stored number back to the enum without checking it. A number
			// that no enum member names still converts, and the result prints as that bare number
			// rather than as a member name.
			get { return (Texture2DMagFilter_type)m_Texture2DMagFilter_24.m_data; }
			// The setter stores the enum's numeric value in the field with no range check, so
			// whatever the caller passes is kept. ReadOnly(true) blocks editing only in designer
			// tools; code can still call this setter.
			set { m_Texture2DMagFilter_24.m_data = (uint)value; }
		}
		/// <summary>
		/// The number in the property name, the backing field name and the category must all refer
		/// to the same unit, here 25. Renumbering one without the others would show one unit's
		/// value under another unit's heading.
		/// </summary>
		[Category("TextureUnit25")]
		[Description(@"GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.

GL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.")]
		[ReadOnly(true)]
		public Texture2DMagFilter_type Texture2DMagFilter_25
		{
			// The field is read fresh on each call, so a change made through the field in another
			// part of this partial class is seen here at once.
			get { return (Texture2DMagFilter_type)m_Texture2DMagFilter_25.m_data; }
			// The (uint) cast lets the enum fit the field's storage, and the getter reverses it. A
			// value set here reads back as the same enum member.
			set { m_Texture2DMagFilter_25.m_data = (uint)value; }
		}
		/// <summary>
		/// The Description is a verbatim string, so its blank line is kept and shows as a paragraph
		/// break in the designer's help pane for unit 26.
		/// </summary>
		[Category("TextureUnit26")]
		[Description(@"GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.

GL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.")]
		[ReadOnly(true)]
		public Texture2DMagFilter_type Texture2DMagFilter_26
		{
			// The getter has no side effects, so a designer can call it as often as it redraws
			// without changing any state.
			get { return (Texture2DMagFilter_type)m_Texture2DMagFilter_26.m_data; }
			// Writing goes straight into the backing field and raises no change notification from
			// this code, so an open designer view may keep showing the old value until it
			// refreshes.
			set { m_Texture2DMagFilter_26.m_data = (uint)value; }
		}
		/// <summary>
		/// Unit 27 repeats the same three attributes. Help text shared by many properties must be
		/// edited in every copy, because each property carries its own literal.
		/// </summary>
		[Category("TextureUnit27")]
		[Description(@"GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.

GL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.")]
		[ReadOnly(true)]
		public Texture2DMagFilter_type Texture2DMagFilter_27
		{
			// Since the getter only casts, its cost per call is one field read, whatever the unit.
			get { return (Texture2DMagFilter_type)m_Texture2DMagFilter_27.m_data; }
			set { m_Texture2DMagFilter_27.m_data = (uint)value; }
		}
		/// <summary>
		/// The magnification filter for unit 28. The properties are instance members, so each
		/// GLTexture_State_1_x object holds its own value per unit, and objects do not share one.
		/// </summary>
		[Category("TextureUnit28")]
		[Description(@"GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.

GL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.")]
		[ReadOnly(true)]
		public Texture2DMagFilter_type Texture2DMagFilter_28
		{
			// An enum value set through Texture2DMagFilter_28 and then read here returns the same
			// member, because both directions use the same field and plain casts.
			get { return (Texture2DMagFilter_type)m_Texture2DMagFilter_28.m_data; }
			set { m_Texture2DMagFilter_28.m_data = (uint)value; }
		}
		/// <summary>
		/// Unit 29 sorts between TextureUnit28 and TextureUnit30 in a designer only because every
		/// category name has two digits.
		/// </summary>
		[Category("TextureUnit29")]
		[Description(@"GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.

GL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.")]
		[ReadOnly(true)]
		public Texture2DMagFilter_type Texture2DMagFilter_29
		{
			get { return (Texture2DMagFilter_type)m_Texture2DMagFilter_29.m_data; }
			// Assigning a value cast from an arbitrary integer is accepted here, and the getter
			// then returns that same unnamed number.
			set { m_Texture2DMagFilter_29.m_data = (uint)value; }
		}
		/// <summary>
		/// The magnification filter for unit 30. Its category matches Texture2DWrapS_30, so both
		/// settings for that unit sit together under one heading.
		/// </summary>
		[Category("TextureUnit30")]
		[Description(@"GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.

GL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.")]
		[ReadOnly(true)]
		public Texture2DMagFilter_type Texture2DMagFilter_30
		{
			get { return (Texture2DMagFilter_type)m_Texture2DMagFilter_30.m_data; }
			set { m_Texture2DMagFilter_30.m_data = (uint)value; }
		}
		/// <summary>
		/// Unit 31 is the last magnification filter here. Together with units 24 to 30 above, it
		/// keeps the same per-unit layout as the wrap S block that follows.
		/// </summary>
		[Category("TextureUnit31")]
		[Description(@"GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.

GL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.")]
		[ReadOnly(true)]
		public Texture2DMagFilter_type Texture2DMagFilter_31
		{
			// This getter is the final magnification-filter read in this file. Like the others, it
			// depends only on m_Texture2DMagFilter_31 and no other field.
			get { return (Texture2DMagFilter_type)m_Texture2DMagFilter_31.m_data; }
			set { m_Texture2DMagFilter_31.m_data = (uint)value; }
		}
		/// <summary>
		/// Wrap S settings here cover all 32 units, 0 to 31. Categories are padded to two digits so
		/// that sorting them as text keeps unit order: TextureUnit02 sorts before TextureUnit10,
		/// whereas an unpadded TextureUnit2 would sort after TextureUnit10. The property and field
		/// names use the bare number, as in Texture2DWrapS_0.
		/// </summary>
		[Category("TextureUnit00")]
		[Description(@"GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.

GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
		[ReadOnly(true)]
		public Texture2DWrapS_type Texture2DWrapS_0
		{
			// This is the same unchecked conversion as in the magnification-filter getters, but to
			// Texture2DWrapS_type. The backing field for unit 0 is m_Texture2DWrapS_0, without the
			// padding the category uses.
			get { return (Texture2DWrapS_type)m_Texture2DWrapS_0.m_data; }
			// The setter stores the wrap mode as its number. Nothing ties this value to the
			// magnification filter of the same unit, so each can be set on its own and in either
			// order.
			set { m_Texture2DWrapS_0.m_data = (uint)value; }
		}
		/// <summary>
		/// Unit 1's wrap S groups with other unit 1 settings that use the category TextureUnit01,
		/// not TextureUnit1. A property added with the unpadded spelling would land under a
		/// separate heading.
		/// </summary>
		[Category("TextureUnit01")]
		[Description(@"GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.

GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
		[ReadOnly(true)]
		public Texture2DWrapS_type Texture2DWrapS_1
		{
			get { return (Texture2DWrapS_type)m_Texture2DWrapS_1.m_data; }
			set { m_Texture2DWrapS_1.m_data = (uint)value; }
		}
		[Category("TextureUnit02")]
		[Description(@"GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.

GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
		[ReadOnly(true)]
		public Texture2DWrapS_type Texture2DWrapS_2
		{
			// Each wrap S getter reads only its own unit's field, so reading unit 2 never touches
			// units 0, 1 or 3.
			get { return (Texture2DWrapS_type)m_Texture2DWrapS_2.m_data; }
			set { m_Texture2DWrapS_2.m_data = (uint)value; }
		}
		[Category("TextureUnit03")]
		[Description(@"GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.

GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
		[ReadOnly(true)]
		public Texture2DWrapS_type Texture2DWrapS_3
		{
			get { return (Texture2DWrapS_type)m_Texture2DWrapS_3.m_data; }
			set { m_Texture2DWrapS_3.m_data = (uint)value; }
		}
		/// <summary>
		/// Units 4 through 23 repeat the same pattern. Only the unit number changes, in three
		/// places per property: the category, the property name and the backing field.
		/// </summary>
		[Category("TextureUnit04")]
		[Description(@"GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.

GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
		[ReadOnly(true)]
		public Texture2DWrapS_type Texture2DWrapS_4
		{
			get { return (Texture2DWrapS_type)m_Texture2DWrapS_4.m_data; }
			set { m_Texture2DWrapS_4.m_data = (uint)value; }
		}
		[Category("TextureUnit05")]
		[Description(@"GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.

GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
		[ReadOnly(true)]
		public Texture2DWrapS_type Texture2DWrapS_5
		{
			get { return (Texture2DWrapS_type)m_Texture2DWrapS_5.m_data; }
			// Storing a new wrap mode for unit 5 leaves every other unit's field unchanged,
			// because each property owns a separate field.
			set { m_Texture2DWrapS_5.m_data = (uint)value; }
		}
		[Category("TextureUnit06")]
		[Description(@"GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.

GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
		[ReadOnly(true)]
		public Texture2DWrapS_type Texture2DWrapS_6
		{
			get { return (Texture2DWrapS_type)m_Texture2DWrapS_6.m_data; }
			set { m_Texture2DWrapS_6.m_data = (uint)value; }
		}
		[Category("TextureUnit07")]
		[Description(@"GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.

GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
		[ReadOnly(true)]
		public Texture2DWrapS_type Texture2DWrapS_7
		{
			get { return (Texture2DWrapS_type)m_Texture2DWrapS_7.m_data; }
			set { m_Texture2DWrapS_7.m_data = (uint)value; }
		}
		/// <summary>
		/// Unit 8 marks where single-digit unit numbers still need the leading zero in the
		/// category, TextureUnit08, for the text order to stay numeric.
		/// </summary>
		[Category("TextureUnit08")]
		[Description(@"GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.

GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
		[ReadOnly(true)]
		public Texture2DWrapS_type Texture2DWrapS_8
		{
			get { return (Texture2DWrapS_type)m_Texture2DWrapS_8.m_data; }
			set { m_Texture2DWrapS_8.m_data = (uint)value; }
		}
		[Category("TextureUnit09")]
		[Description(@"GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.

GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
		[ReadOnly(true)]
		public Texture2DWrapS_type Texture2DWrapS_9
		{
			get { return (Texture2DWrapS_type)m_Texture2DWrapS_9.m_data; }
			set { m_Texture2DWrapS_9.m_data = (uint)value; }
		}
		/// <summary>
		/// From unit 10 onward the category digits and the name digits read the same, as in
		/// TextureUnit10 and Texture2DWrapS_10.
		/// </summary>
		[Category("TextureUnit10")]
		[Description(@"GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.

GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
		[ReadOnly(true)]
		public Texture2DWrapS_type Texture2DWrapS_10
		{
			get { return (Texture2DWrapS_type)m_Texture2DWrapS_10.m_data; }
			set { m_Texture2DWrapS_10.m_data = (uint)value; }
		}
		[Category("TextureUnit11")]
		[Description(@"GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.

GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
		[ReadOnly(true)]
		public Texture2DWrapS_type Texture2DWrapS_11
		{
			// A value read here reflects the most recent write to m_Texture2DWrapS_11.m_data,
			// whether that write came through this property or directly through the field.
			get { return (Texture2DWrapS_type)m_Texture2DWrapS_11.m_data; }
			set { m_Texture2DWrapS_11.m_data = (uint)value; }
		}
		[Category("TextureUnit12")]
		[Description(@"GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.

GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
		[ReadOnly(true)]
		public Texture2DWrapS_type Texture2DWrapS_12
		{
			get { return (Texture2DWrapS_type)m_Texture2DWrapS_12.m_data; }
			set { m_Texture2DWrapS_12.m_data = (uint)value; }
		}
		[Category("TextureUnit13")]
		[Description(@"GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.

GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
		[ReadOnly(true)]
		public Texture2DWrapS_type Texture2DWrapS_13
		{
			get { return (Texture2DWrapS_type)m_Texture2DWrapS_13.m_data; }
			set { m_Texture2DWrapS_13.m_data = (uint)value; }
		}
		[Category("TextureUnit14")]
		[Description(@"GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.

GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
		[ReadOnly(true)]
		public Texture2DWrapS_type Texture2DWrapS_14
		{
			get { return (Texture2DWrapS_type)m_Texture2DWrapS_14.m_data; }
			set { m_Texture2DWrapS_14.m_data = (uint)value; }
		}
		[Category("TextureUnit15")]
		[Description(@"GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.

GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
		[ReadOnly(true)]
		public Texture2DWrapS_type Texture2DWrapS_15
		{
			get { return (Texture2DWrapS_type)m_Texture2DWrapS_15.m_data; }
			set { m_Texture2DWrapS_15.m_data = (uint)value; }
		}
		/// <summary>
		/// Unit 16's wrap S. The class has no indexer or array over units here, so code that loops
		/// over units has to name each property or field by its number.
		/// </summary>
		[Category("TextureUnit16")]
		[Description(@"GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.

GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
		[ReadOnly(true)]
		public Texture2DWrapS_type Texture2DWrapS_16
		{
			get { return (Texture2DWrapS_type)m_Texture2DWrapS_16.m_data; }
			set { m_Texture2DWrapS_16.m_data = (uint)value; }
		}
		[Category("TextureUnit17")]
		[Description(@"GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.

GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
		[ReadOnly(true)]
		public Texture2DWrapS_type Texture2DWrapS_17
		{
			get { return (Texture2DWrapS_type)m_Texture2DWrapS_17.m_data; }
			set { m_Texture2DWrapS_17.m_data = (uint)value; }
		}
		[Category("TextureUnit18")]
		[Description(@"GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.

GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
		[ReadOnly(true)]
		public Texture2DWrapS_type Texture2DWrapS_18
		{
			get { return (Texture2DWrapS_type)m_Texture2DWrapS_18.m_data; }
			// The setter for unit 18, like every setter here, returns nothing and cannot fail on
			// an out-of-range enum value, since the cast always succeeds.
			set { m_Texture2DWrapS_18.m_data = (uint)value; }
		}
		[Category("TextureUnit19")]
		[Description(@"GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.

GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
		[ReadOnly(true)]
		public Texture2DWrapS_type Texture2DWrapS_19
		{
			get { return (Texture2DWrapS_type)m_Texture2DWrapS_19.m_data; }
			set { m_Texture2DWrapS_19.m_data = (uint)value; }
		}
		[Category("TextureUnit20")]
		[Description(@"GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.

GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
		[ReadOnly(true)]
		public Texture2DWrapS_type Texture2DWrapS_20
		{
			get { return (Texture2DWrapS_type)m_Texture2DWrapS_20.m_data; }
			set { m_Texture2DWrapS_20.m_data = (uint)value; }
		}
		[Category("TextureUnit21")]
		[Description(@"GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.

GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
		[ReadOnly(true)]
		public Texture2DWrapS_type Texture2DWrapS_21
		{
			get { return (Texture2DWrapS_type)m_Texture2DWrapS_21.m_data; }
			set { m_Texture2DWrapS_21.m_data = (uint)value; }
		}
		[Category("TextureUnit22")]
		[Description(@"GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.

GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
		[ReadOnly(true)]
		public Texture2DWrapS_type Texture2DWrapS_22
		{
			get { return (Texture2DWrapS_type)m_Texture2DWrapS_22.m_data; }
			set { m_Texture2DWrapS_22.m_data = (uint)value; }
		}
		[Category("TextureUnit23")]
		[Description(@"GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.

GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
		[ReadOnly(true)]
		public Texture2DWrapS_type Texture2DWrapS_23
		{
			get { return (Texture2DWrapS_type)m_Texture2DWrapS_23.m_data; }
			set { m_Texture2DWrapS_23.m_data = (uint)value; }
		}
		/// <summary>
		/// Unit 24's wrap S shares the TextureUnit24 category with Texture2DMagFilter_24 near the
		/// top of this file. This is the first unit whose two settings in this file appear together
		/// under one designer heading.
		/// </summary>
		[Category("TextureUnit24")]
		[Description(@"GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.

GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
		[ReadOnly(true)]
		public Texture2DWrapS_type Texture2DWrapS_24
		{
			// The getter for unit 24 follows the same read-and-cast rule as the
			// magnification-filter getter for unit 24, but reads a different backing field.
			get { return (Texture2DWrapS_type)m_Texture2DWrapS_24.m_data; }
			set { m_Texture2DWrapS_24.m_data = (uint)value; }
		}
		[Category("TextureUnit25")]
		[Description(@"GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.

GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
		[ReadOnly(true)]
		public Texture2DWrapS_type Texture2DWrapS_25
		{
			get { return (Texture2DWrapS_type)m_Texture2DWrapS_25.m_data; }
			set { m_Texture2DWrapS_25.m_data = (uint)value; }
		}
		[Category("TextureUnit26")]
		[Description(@"GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.

GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
		[ReadOnly(true)]
		public Texture2DWrapS_type Texture2DWrapS_26
		{
			get { return (Texture2DWrapS_type)m_Texture2DWrapS_26.m_data; }
			set { m_Texture2DWrapS_26.m_data = (uint)value; }
		}
		[Category("TextureUnit27")]
		[Description(@"GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.

GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
		[ReadOnly(true)]
		public Texture2DWrapS_type Texture2DWrapS_27
		{
			get { return (Texture2DWrapS_type)m_Texture2DWrapS_27.m_data; }
			set { m_Texture2DWrapS_27.m_data = (uint)value; }
		}
		/// <summary>
		/// Units 24 to 31 each get two properties in this file, a magnification filter and a wrap
		/// S, and both join the same unit heading.
		/// </summary>
		[Category("TextureUnit28")]
		[Description(@"GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.

GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
		[ReadOnly(true)]
		public Texture2DWrapS_type Texture2DWrapS_28
		{
			get { return (Texture2DWrapS_type)m_Texture2DWrapS_28.m_data; }
			set { m_Texture2DWrapS_28.m_data = (uint)value; }
		}
		[Category("TextureUnit29")]
		[Description(@"GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.

GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
		[ReadOnly(true)]
		public Texture2DWrapS_type Texture2DWrapS_29
		{
			get { return (Texture2DWrapS_type)m_Texture2DWrapS_29.m_data; }
			// Writes here change only m_Texture2DWrapS_29. The magnification filter for unit 29
			// stays as it was.
			set { m_Texture2DWrapS_29.m_data = (uint)value; }
		}
		[Category("TextureUnit30")]
		[Description(@"GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.

GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
		[ReadOnly(true)]
		public Texture2DWrapS_type Texture2DWrapS_30
		{
			get { return (Texture2DWrapS_type)m_Texture2DWrapS_30.m_data; }
			set { m_Texture2DWrapS_30.m_data = (uint)value; }
		}
		/// <summary>
		/// Unit 31 is the last wrap S unit. Together with unit 0, the 32 properties cover units 0
		/// through 31 with no gap.
		/// </summary>
		[Category("TextureUnit31")]
		[Description(@"GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.

GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
		[ReadOnly(true)]
		public Texture2DWrapS_type Texture2DWrapS_31
		{
			// This is the final getter in this file, and like the others it converts the stored
			// number to Texture2DWrapS_type without validation.
			get { return (Texture2DWrapS_type)m_Texture2DWrapS_31.m_data; }
			// This is the final setter, again with no range check and no change notification from
			// this code. A caller relying on a designer refresh must trigger it separately.
			set { m_Texture2DWrapS_31.m_data = (uint)value; }
		}
	}
}
