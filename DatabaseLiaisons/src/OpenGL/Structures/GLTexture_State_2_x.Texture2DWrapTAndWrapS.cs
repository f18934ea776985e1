/*
 * Presents per-texture-unit wrap settings as enum-typed properties over stored uint values, so
 * each unit's wrap mode can be shown grouped by unit in a property grid. Every property reads its
 * backing field's m_data and casts it to Texture2DWrapT_type or Texture2DWrapS_type. It writes by
 * casting the enum back to uint into that same m_data, so a write is seen by the next read. In
 * this file the T properties cover units 0 to 16 and the S properties cover units 8 to 31, so only
 * units 8 to 16 show both axes under one Category. ReadOnly(true) makes a property grid show these
 * as not editable, but the public setters stay callable from code.
 */
using System.ComponentModel;

namespace Database.Liaisons.OpenGL.Structures {
	public partial class GLTexture_State_2_x : StateComponent {
		#region Texture Units
		// Texture00
		[Category("TextureUnit00")]
		[Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
		[ReadOnly(true)]
		public Texture2DWrapT_type Texture2DWrapT_0 {
			// Converts the stored uint to Texture2DWrapT_type without a range check. A number that
			// matches no named member still comes back, typed as the enum, and nothing is thrown.
			get { return (Texture2DWrapT_type)m_Texture2DWrapT_0.m_data; }
			// Stores the enum's numeric value in unit 0's m_data, replacing the old one. The
			// getter reads that same field, so setting a value and reading it back returns the
			// value just set.
			set { m_Texture2DWrapT_0.m_data = (uint)value; }
		}

		// Texture01
		[Category("TextureUnit01")]
		[Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
		[ReadOnly(true)]
		public Texture2DWrapT_type Texture2DWrapT_1 {
			// Reads unit 1's own backing field. The digit in the property name, the Category
			// string and the field must all agree, because the grid files each property under its
			// Category text alone.
			get { return (Texture2DWrapT_type)m_Texture2DWrapT_1.m_data; }
			// Changes unit 1 only. No other unit's wrap value is touched, and nothing here checks
			// whether the value is a defined member of the enum.
			set { m_Texture2DWrapT_1.m_data = (uint)value; }
		}

		// Texture02
		[Category("TextureUnit02")]
		[Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
		[ReadOnly(true)]
		public Texture2DWrapT_type Texture2DWrapT_2 {
			// If m_Texture2DWrapT_2.m_data holds 5, for example, this yields
			// (Texture2DWrapT_type)5, whether or not the enum names 5.
			get { return (Texture2DWrapT_type)m_Texture2DWrapT_2.m_data; }
			// Writing here updates the stored number for unit 2 right away. A later read of
			// Texture2DWrapT_2 returns the new value.
			set { m_Texture2DWrapT_2.m_data = (uint)value; }
		}

		// Texture03
		[Category("TextureUnit03")]
		[Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
		[ReadOnly(true)]
		public Texture2DWrapT_type Texture2DWrapT_3 {
			// This is a plain cast of the stored number, so the result depends only on what m_data
			// holds for unit 3.
			get { return (Texture2DWrapT_type)m_Texture2DWrapT_3.m_data; }
			// The enum value goes into m_data as its underlying number, which is the form the
			// getter expects to find.
			set { m_Texture2DWrapT_3.m_data = (uint)value; }
		}

		// Texture04
		[Category("TextureUnit04")]
		[Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
		[ReadOnly(true)]
		public Texture2DWrapT_type Texture2DWrapT_4 {
			// Reads unit 4's field. A grid can only display the value here, because ReadOnly(true)
			// blocks editing there.
			get { return (Texture2DWrapT_type)m_Texture2DWrapT_4.m_data; }
			// This setter stays public despite ReadOnly(true), so code can still change unit 4's
			// stored wrap value.
			set { m_Texture2DWrapT_4.m_data = (uint)value; }
		}

		// Texture05
		[Category("TextureUnit05")]
		[Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
		[ReadOnly(true)]
		public Texture2DWrapT_type Texture2DWrapT_5 {
			// Returns unit 5's stored number typed as Texture2DWrapT_type. The conversion itself
			// never fails.
			get { return (Texture2DWrapT_type)m_Texture2DWrapT_5.m_data; }
			// Overwrites unit 5's stored value. Repeating the same write leaves the same number in
			// place.
			set { m_Texture2DWrapT_5.m_data = (uint)value; }
		}

		// Texture06
		[Category("TextureUnit06")]
		[Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
		[ReadOnly(true)]
		public Texture2DWrapT_type Texture2DWrapT_6 {
			// The getter and setter pair for unit 6 use the same field, m_Texture2DWrapT_6.
			// Pointing one of them at another unit's field would make the two sides disagree.
			get { return (Texture2DWrapT_type)m_Texture2DWrapT_6.m_data; }
			// Saves the chosen enum's number in unit 6's m_data.
			set { m_Texture2DWrapT_6.m_data = (uint)value; }
		}

		// Texture07
		[Category("TextureUnit07")]
		[Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
		[ReadOnly(true)]
		public Texture2DWrapT_type Texture2DWrapT_7 {
			// Reads unit 7, the last unit in this file that has a T property but no S property.
			get { return (Texture2DWrapT_type)m_Texture2DWrapT_7.m_data; }
			// Writes unit 7's T value. In this file, units 0 to 7 have no Texture2DWrapS property
			// beside it.
			set { m_Texture2DWrapT_7.m_data = (uint)value; }
		}

		// Texture08
		[Category("TextureUnit08")]
		[Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
		[ReadOnly(true)]
		public Texture2DWrapT_type Texture2DWrapT_8 {
			// Reads unit 8, the first unit whose TextureUnit08 group also holds Texture2DWrapS_8
			// further down, so the grid shows both axes together.
			get { return (Texture2DWrapT_type)m_Texture2DWrapT_8.m_data; }
			// Changes only the T value for unit 8. The S value in m_Texture2DWrapS_8 is a separate
			// field and is not affected.
			set { m_Texture2DWrapT_8.m_data = (uint)value; }
		}

		// Texture09
		[Category("TextureUnit09")]
		[Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
		[ReadOnly(true)]
		public Texture2DWrapT_type Texture2DWrapT_9 {
			// Casts unit 9's stored number. Texture2DWrapS_9 sits in the same Category group but
			// reads its own field.
			get { return (Texture2DWrapT_type)m_Texture2DWrapT_9.m_data; }
			// Stores unit 9's T value. This write does not touch the S field.
			set { m_Texture2DWrapT_9.m_data = (uint)value; }
		}

		// Texture10
		[Category("TextureUnit10")]
		[Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
		[ReadOnly(true)]
		public Texture2DWrapT_type Texture2DWrapT_10 {
			// For unit 10, the property name, Category("TextureUnit10") and m_Texture2DWrapT_10
			// all carry the same number, which keeps the grid group and the data aligned.
			get { return (Texture2DWrapT_type)m_Texture2DWrapT_10.m_data; }
			// Writes the numeric form of the enum into unit 10's T field.
			set { m_Texture2DWrapT_10.m_data = (uint)value; }
		}

		// Texture11
		[Category("TextureUnit11")]
		[Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
		[ReadOnly(true)]
		public Texture2DWrapT_type Texture2DWrapT_11 {
			// Gives back unit 11's stored T number as the enum type, unchecked.
			get { return (Texture2DWrapT_type)m_Texture2DWrapT_11.m_data; }
			// Replaces unit 11's T value. No validation runs on the incoming enum.
			set { m_Texture2DWrapT_11.m_data = (uint)value; }
		}

		// Texture12
		[Category("TextureUnit12")]
		[Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
		[ReadOnly(true)]
		public Texture2DWrapT_type Texture2DWrapT_12 {
			// Reads unit 12's T field. Its S partner in the same group is Texture2DWrapS_12.
			get { return (Texture2DWrapT_type)m_Texture2DWrapT_12.m_data; }
			// Stores unit 12's T value as a uint.
			set { m_Texture2DWrapT_12.m_data = (uint)value; }
		}

		// Texture13
		[Category("TextureUnit13")]
		[Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
		[ReadOnly(true)]
		public Texture2DWrapT_type Texture2DWrapT_13 {
			// Returns unit 13's T value. A stored number outside the named members still converts.
			get { return (Texture2DWrapT_type)m_Texture2DWrapT_13.m_data; }
			// Writes unit 13's T value into m_data.
			set { m_Texture2DWrapT_13.m_data = (uint)value; }
		}

		// Texture14
		[Category("TextureUnit14")]
		[Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
		[ReadOnly(true)]
		public Texture2DWrapT_type Texture2DWrapT_14 {
			// Reads unit 14's T field with a direct cast.
			get { return (Texture2DWrapT_type)m_Texture2DWrapT_14.m_data; }
			// Updates unit 14. The next get on this property sees the change.
			set { m_Texture2DWrapT_14.m_data = (uint)value; }
		}

		// Texture15
		[Category("TextureUnit15")]
		[Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
		[ReadOnly(true)]
		public Texture2DWrapT_type Texture2DWrapT_15 {
			// Casts unit 15's stored T number to the enum.
			get { return (Texture2DWrapT_type)m_Texture2DWrapT_15.m_data; }
			// Saves unit 15's T value as its underlying number.
			set { m_Texture2DWrapT_15.m_data = (uint)value; }
		}

		// Texture16
		[Category("TextureUnit16")]
		[Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
		[ReadOnly(true)]
		public Texture2DWrapT_type Texture2DWrapT_16 {
			// Reads unit 16, the highest unit with a T property in this file. Groups TextureUnit17
			// and above show only S entries.
			get { return (Texture2DWrapT_type)m_Texture2DWrapT_16.m_data; }
			// Writes unit 16's T value, the last T setter in this file.
			set { m_Texture2DWrapT_16.m_data = (uint)value; }
		}

		// Texture08
		[Category("TextureUnit08")]
		[Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
		[ReadOnly(true)]
		public Texture2DWrapS_type Texture2DWrapS_8 {
			// Uses Texture2DWrapS_type and m_Texture2DWrapS_8 instead of the T pair. It is filed
			// under TextureUnit08 too, so that group lists both axes.
			get { return (Texture2DWrapS_type)m_Texture2DWrapS_8.m_data; }
			// Stores unit 8's S value. The T value in m_Texture2DWrapT_8 stays as it was.
			set { m_Texture2DWrapS_8.m_data = (uint)value; }
		}

		// Texture09
		[Category("TextureUnit09")]
		[Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
		[ReadOnly(true)]
		public Texture2DWrapS_type Texture2DWrapS_9 {
			// Converts unit 9's S number to Texture2DWrapS_type with no check that the number is a
			// named member.
			get { return (Texture2DWrapS_type)m_Texture2DWrapS_9.m_data; }
			// Writes unit 9's S value into its own field, separate from the T field of the same
			// unit.
			set { m_Texture2DWrapS_9.m_data = (uint)value; }
		}

		// Texture10
		[Category("TextureUnit10")]
		[Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
		[ReadOnly(true)]
		public Texture2DWrapS_type Texture2DWrapS_10 {
			// Reads unit 10's S field. Holding 3, for example, it returns (Texture2DWrapS_type)3.
			get { return (Texture2DWrapS_type)m_Texture2DWrapS_10.m_data; }
			// Saves unit 10's S value as a uint.
			set { m_Texture2DWrapS_10.m_data = (uint)value; }
		}

		// Texture11
		[Category("TextureUnit11")]
		[Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
		[ReadOnly(true)]
		public Texture2DWrapS_type Texture2DWrapS_11 {
			// Returns unit 11's S value.
			get { return (Texture2DWrapS_type)m_Texture2DWrapS_11.m_data; }
			set { m_Texture2DWrapS_11.m_data = (uint)value; }
		}

		// Texture12
		[Category("TextureUnit12")]
		[Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
		[ReadOnly(true)]
		public Texture2DWrapS_type Texture2DWrapS_12 {
			// Reads unit 12's S field, paired in the grid with Texture2DWrapT_12.
			get { return (Texture2DWrapS_type)m_Texture2DWrapS_12.m_data; }
			set { m_Texture2DWrapS_12.m_data = (uint)value; }
		}

		// Texture13
		[Category("TextureUnit13")]
		[Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
		[ReadOnly(true)]
		public Texture2DWrapS_type Texture2DWrapS_13 {
			// Reads unit 13's S number as the enum.
			get { return (Texture2DWrapS_type)m_Texture2DWrapS_13.m_data; }
			set { m_Texture2DWrapS_13.m_data = (uint)value; }
		}

		// Texture14
		[Category("TextureUnit14")]
		[Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
		[ReadOnly(true)]
		public Texture2DWrapS_type Texture2DWrapS_14 {
			// Casts unit 14's stored S value.
			get { return (Texture2DWrapS_type)m_Texture2DWrapS_14.m_data; }
			set { m_Texture2DWrapS_14.m_data = (uint)value; }
		}

		// Texture15
		[Category("TextureUnit15")]
		[Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
		[ReadOnly(true)]
		public Texture2DWrapS_type Texture2DWrapS_15 {
			// Returns unit 15's S value.
			get { return (Texture2DWrapS_type)m_Texture2DWrapS_15.m_data; }
			set { m_Texture2DWrapS_15.m_data = (uint)value; }
		}

		// Texture16
		[Category("TextureUnit16")]
		[Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
		[ReadOnly(true)]
		public Texture2DWrapS_type Texture2DWrapS_16 {
			// Reads unit 16, the last unit that has both a T and an S property in this file.
			get { return (Texture2DWrapS_type)m_Texture2DWrapS_16.m_data; }
			set { m_Texture2DWrapS_16.m_data = (uint)value; }
		}

		// Texture17
		[Category("TextureUnit17")]
		[Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
		[ReadOnly(true)]
		public Texture2DWrapS_type Texture2DWrapS_17 {
			// From unit 17 upward, each Category group in this file holds only this S property,
			// since no Texture2DWrapT_17 is declared here.
			get { return (Texture2DWrapS_type)m_Texture2DWrapS_17.m_data; }
			// Writes unit 17's S value. The grid still shows it as read-only.
			set { m_Texture2DWrapS_17.m_data = (uint)value; }
		}

		// Texture18
		[Category("TextureUnit18")]
		[Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
		[ReadOnly(true)]
		public Texture2DWrapS_type Texture2DWrapS_18 {
			// Reads unit 18's S field.
			get { return (Texture2DWrapS_type)m_Texture2DWrapS_18.m_data; }
			set { m_Texture2DWrapS_18.m_data = (uint)value; }
		}

		// Texture19
		[Category("TextureUnit19")]
		[Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
		[ReadOnly(true)]
		public Texture2DWrapS_type Texture2DWrapS_19 {
			// Casts unit 19's stored S number.
			get { return (Texture2DWrapS_type)m_Texture2DWrapS_19.m_data; }
			set { m_Texture2DWrapS_19.m_data = (uint)value; }
		}

		// Texture20
		[Category("TextureUnit20")]
		[Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
		[ReadOnly(true)]
		public Texture2DWrapS_type Texture2DWrapS_20 {
			// Returns unit 20's S value, unchecked.
			get { return (Texture2DWrapS_type)m_Texture2DWrapS_20.m_data; }
			set { m_Texture2DWrapS_20.m_data = (uint)value; }
		}

		// Texture21
		[Category("TextureUnit21")]
		[Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
		[ReadOnly(true)]
		public Texture2DWrapS_type Texture2DWrapS_21 {
			// Reads unit 21's S field.
			get { return (Texture2DWrapS_type)m_Texture2DWrapS_21.m_data; }
			set { m_Texture2DWrapS_21.m_data = (uint)value; }
		}

		// Texture22
		[Category("TextureUnit22")]
		[Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
		[ReadOnly(true)]
		public Texture2DWrapS_type Texture2DWrapS_22 {
			// Casts unit 22's stored S number to the enum.
			get { return (Texture2DWrapS_type)m_Texture2DWrapS_22.m_data; }
			set { m_Texture2DWrapS_22.m_data = (uint)value; }
		}

		// Texture23
		[Category("TextureUnit23")]
		[Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
		[ReadOnly(true)]
		public Texture2DWrapS_type Texture2DWrapS_23 {
			// Returns unit 23's S value.
			get { return (Texture2DWrapS_type)m_Texture2DWrapS_23.m_data; }
			set { m_Texture2DWrapS_23.m_data = (uint)value; }
		}

		// Texture24
		[Category("TextureUnit24")]
		[Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
		[ReadOnly(true)]
		public Texture2DWrapS_type Texture2DWrapS_24 {
			// Reads unit 24's S field.
			get { return (Texture2DWrapS_type)m_Texture2DWrapS_24.m_data; }
			set { m_Texture2DWrapS_24.m_data = (uint)value; }
		}

		// Texture25
		[Category("TextureUnit25")]
		[Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
		[ReadOnly(true)]
		public Texture2DWrapS_type Texture2DWrapS_25 {
			// Casts unit 25's stored number.
			get { return (Texture2DWrapS_type)m_Texture2DWrapS_25.m_data; }
			set { m_Texture2DWrapS_25.m_data = (uint)value; }
		}

		// Texture26
		[Category("TextureUnit26")]
		[Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
		[ReadOnly(true)]
		public Texture2DWrapS_type Texture2DWrapS_26 {
			// Returns unit 26's S value.
			get { return (Texture2DWrapS_type)m_Texture2DWrapS_26.m_data; }
			set { m_Texture2DWrapS_26.m_data = (uint)value; }
		}

		// Texture27
		[Category("TextureUnit27")]
		[Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
		[ReadOnly(true)]
		public Texture2DWrapS_type Texture2DWrapS_27 {
			// Reads unit 27's S field.
			get { return (Texture2DWrapS_type)m_Texture2DWrapS_27.m_data; }
			set { m_Texture2DWrapS_27.m_data = (uint)value; }
		}

		// Texture28
		[Category("TextureUnit28")]
		[Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
		[ReadOnly(true)]
		public Texture2DWrapS_type Texture2DWrapS_28 {
			// Casts unit 28's stored number.
			get { return (Texture2DWrapS_type)m_Texture2DWrapS_28.m_data; }
			set { m_Texture2DWrapS_28.m_data = (uint)value; }
		}

		// Texture29
		[Category("TextureUnit29")]
		[Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
		[ReadOnly(true)]
		public Texture2DWrapS_type Texture2DWrapS_29 {
			// Returns unit 29's S value.
			get { return (Texture2DWrapS_type)m_Texture2DWrapS_29.m_data; }
			set { m_Texture2DWrapS_29.m_data = (uint)value; }
		}

		// Texture30
		[Category("TextureUnit30")]
		[Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
		[ReadOnly(true)]
		public Texture2DWrapS_type Texture2DWrapS_30 {
			// Reads unit 30's S field.
			get { return (Texture2DWrapS_type)m_Texture2DWrapS_30.m_data; }
			set { m_Texture2DWrapS_30.m_data = (uint)value; }
		}

		// Texture31
		[Category("TextureUnit31")]
		[Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
		[ReadOnly(true)]
		public Texture2DWrapS_type Texture2DWrapS_31 {
			// Reads unit 31, the highest unit in this file. Together with unit 0 on the T side,
			// the properties here span units 0 to 31.
			get { return (Texture2DWrapS_type)m_Texture2DWrapS_31.m_data; }
			// Writes unit 31's S value, the last setter here. Like every other setter, it stores
			// the enum's number in m_data without any check.
			set { m_Texture2DWrapS_31.m_data = (uint)value; }
		}
		#endregion
	}
}
