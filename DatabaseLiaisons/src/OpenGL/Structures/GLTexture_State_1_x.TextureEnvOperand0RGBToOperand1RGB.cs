/*
 * Exposes stored texture-environment operand settings as one property per texture unit: operand 0
 * RGB for units 2 through 31 and operand 1 RGB for units 0 through 21. Each getter reads the
 * UInt32 m_data of that unit's backing member and casts it to an enum type, and each setter casts
 * the enum back to UInt32 and writes it into the same member, so the property keeps no state of
 * its own. The System.ComponentModel attributes file every property under its texture unit's
 * category and mark it read-only for designer tools such as a property grid. No property checks or
 * converts anything beyond the cast.
 */
using System;
using System.ComponentModel;

namespace Database.Liaisons.OpenGL.Structures
{
	public partial class GLTexture_State_1_x : StateComponent
	{

		/// <summary>
		/// Category names are zero-padded to two digits, so an alphabetical sort of the names keeps
		/// TextureUnit02 ahead of TextureUnit10. The number always matches the property's suffix
		/// and the backing member's suffix.
		/// </summary>
		[Category("TextureUnit02")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[ReadOnly(true)]
		public TextureEnvOperand0RGB_type TextureEnvOperand0RGB_2
		{
			// The enum cast does no range check. If m_data holds a number that matches no named
			// member of TextureEnvOperand0RGB_type, the getter still returns it as an unnamed enum
			// value and does not throw.
			get { return (TextureEnvOperand0RGB_type)this.m_TextureEnvOperand0RGB_2.m_data; }
			// Stores the enum's numeric value as UInt32 in the same member the getter reads.
			// Between calls nothing else is kept, so the getter returns whatever this setter last
			// wrote, or whatever other code put in m_data.
			set { this.m_TextureEnvOperand0RGB_2.m_data = (UInt32)value; }
		}

		/// <summary>
		/// Same pattern as unit 2, with every name shifted to index 3. When a unit is added or
		/// copied, the Category string, property suffix and backing member suffix must all change
		/// together, because no code checks that they agree.
		/// </summary>
		[Category("TextureUnit03")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[ReadOnly(true)]
		public TextureEnvOperand0RGB_type TextureEnvOperand0RGB_3
		{
			// Worked example: if m_TextureEnvOperand0RGB_3.m_data holds 5, this returns
			// (TextureEnvOperand0RGB_type)5. That value prints as a member name only if some
			// member equals 5; otherwise it prints as the number 5.
			get { return (TextureEnvOperand0RGB_type)this.m_TextureEnvOperand0RGB_3.m_data; }
			set { this.m_TextureEnvOperand0RGB_3.m_data = (UInt32)value; }
		}

		[Category("TextureUnit04")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[ReadOnly(true)]
		public TextureEnvOperand0RGB_type TextureEnvOperand0RGB_4
		{
			// Reads only m_TextureEnvOperand0RGB_4. Because each property names its own indexed
			// member, a slip in the index here would silently show another unit's value under the
			// TextureUnit04 heading.
			get { return (TextureEnvOperand0RGB_type)this.m_TextureEnvOperand0RGB_4.m_data; }
			set { this.m_TextureEnvOperand0RGB_4.m_data = (UInt32)value; }
		}

		[Category("TextureUnit05")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[ReadOnly(true)]
		public TextureEnvOperand0RGB_type TextureEnvOperand0RGB_5
		{
			get { return (TextureEnvOperand0RGB_type)this.m_TextureEnvOperand0RGB_5.m_data; }
			set { this.m_TextureEnvOperand0RGB_5.m_data = (UInt32)value; }
		}

		[Category("TextureUnit06")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[ReadOnly(true)]
		public TextureEnvOperand0RGB_type TextureEnvOperand0RGB_6
		{
			get { return (TextureEnvOperand0RGB_type)this.m_TextureEnvOperand0RGB_6.m_data; }
			// The setter does not validate input. Any TextureEnvOperand0RGB_type value, named or
			// not, is written straight into m_data after the cast.
			set { this.m_TextureEnvOperand0RGB_6.m_data = (UInt32)value; }
		}

		[Category("TextureUnit07")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[ReadOnly(true)]
		public TextureEnvOperand0RGB_type TextureEnvOperand0RGB_7
		{
			get { return (TextureEnvOperand0RGB_type)this.m_TextureEnvOperand0RGB_7.m_data; }
			set { this.m_TextureEnvOperand0RGB_7.m_data = (UInt32)value; }
		}

		/// <summary>
		/// Units 8 through 31 repeat the same three attributes and the same get/set pair. Only the
		/// index changes, in the category string, the property name and the backing member.
		/// </summary>
		[Category("TextureUnit08")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[ReadOnly(true)]
		public TextureEnvOperand0RGB_type TextureEnvOperand0RGB_8
		{
			get { return (TextureEnvOperand0RGB_type)this.m_TextureEnvOperand0RGB_8.m_data; }
			set { this.m_TextureEnvOperand0RGB_8.m_data = (UInt32)value; }
		}

		[Category("TextureUnit09")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[ReadOnly(true)]
		public TextureEnvOperand0RGB_type TextureEnvOperand0RGB_9
		{
			// The value comes from m_data as it stands. This property does not refresh or
			// recompute it, so it only reflects whatever was last stored there.
			get { return (TextureEnvOperand0RGB_type)this.m_TextureEnvOperand0RGB_9.m_data; }
			set { this.m_TextureEnvOperand0RGB_9.m_data = (UInt32)value; }
		}

		[Category("TextureUnit10")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[ReadOnly(true)]
		public TextureEnvOperand0RGB_type TextureEnvOperand0RGB_10
		{
			get { return (TextureEnvOperand0RGB_type)this.m_TextureEnvOperand0RGB_10.m_data; }
			set { this.m_TextureEnvOperand0RGB_10.m_data = (UInt32)value; }
		}

		[Category("TextureUnit11")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[ReadOnly(true)]
		public TextureEnvOperand0RGB_type TextureEnvOperand0RGB_11
		{
			get { return (TextureEnvOperand0RGB_type)this.m_TextureEnvOperand0RGB_11.m_data; }
			set { this.m_TextureEnvOperand0RGB_11.m_data = (UInt32)value; }
		}

		/// <summary>
		/// From unit 10 on, the zero padding no longer matters, but the two-digit form keeps every
		/// category name the same length and in order.
		/// </summary>
		[Category("TextureUnit12")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[ReadOnly(true)]
		public TextureEnvOperand0RGB_type TextureEnvOperand0RGB_12
		{
			get { return (TextureEnvOperand0RGB_type)this.m_TextureEnvOperand0RGB_12.m_data; }
			set { this.m_TextureEnvOperand0RGB_12.m_data = (UInt32)value; }
		}

		[Category("TextureUnit13")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[ReadOnly(true)]
		public TextureEnvOperand0RGB_type TextureEnvOperand0RGB_13
		{
			get { return (TextureEnvOperand0RGB_type)this.m_TextureEnvOperand0RGB_13.m_data; }
			set { this.m_TextureEnvOperand0RGB_13.m_data = (UInt32)value; }
		}

		[Category("TextureUnit14")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[ReadOnly(true)]
		public TextureEnvOperand0RGB_type TextureEnvOperand0RGB_14
		{
			get { return (TextureEnvOperand0RGB_type)this.m_TextureEnvOperand0RGB_14.m_data; }
			set { this.m_TextureEnvOperand0RGB_14.m_data = (UInt32)value; }
		}

		[Category("TextureUnit15")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[ReadOnly(true)]
		public TextureEnvOperand0RGB_type TextureEnvOperand0RGB_15
		{
			get { return (TextureEnvOperand0RGB_type)this.m_TextureEnvOperand0RGB_15.m_data; }
			set { this.m_TextureEnvOperand0RGB_15.m_data = (UInt32)value; }
		}

		[Category("TextureUnit16")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[ReadOnly(true)]
		public TextureEnvOperand0RGB_type TextureEnvOperand0RGB_16
		{
			// Both accessors go through m_TextureEnvOperand0RGB_16.m_data and nothing else, so
			// reading this property never changes the stored value.
			get { return (TextureEnvOperand0RGB_type)this.m_TextureEnvOperand0RGB_16.m_data; }
			set { this.m_TextureEnvOperand0RGB_16.m_data = (UInt32)value; }
		}

		[Category("TextureUnit17")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[ReadOnly(true)]
		public TextureEnvOperand0RGB_type TextureEnvOperand0RGB_17
		{
			get { return (TextureEnvOperand0RGB_type)this.m_TextureEnvOperand0RGB_17.m_data; }
			set { this.m_TextureEnvOperand0RGB_17.m_data = (UInt32)value; }
		}

		[Category("TextureUnit18")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[ReadOnly(true)]
		public TextureEnvOperand0RGB_type TextureEnvOperand0RGB_18
		{
			get { return (TextureEnvOperand0RGB_type)this.m_TextureEnvOperand0RGB_18.m_data; }
			set { this.m_TextureEnvOperand0RGB_18.m_data = (UInt32)value; }
		}

		[Category("TextureUnit19")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[ReadOnly(true)]
		public TextureEnvOperand0RGB_type TextureEnvOperand0RGB_19
		{
			get { return (TextureEnvOperand0RGB_type)this.m_TextureEnvOperand0RGB_19.m_data; }
			set { this.m_TextureEnvOperand0RGB_19.m_data = (UInt32)value; }
		}

		/// <summary>
		/// The operand 0 series covers more units than the operand 1 series below. Units 22 through
		/// 31 therefore list only an operand 0 property here.
		/// </summary>
		[Category("TextureUnit20")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[ReadOnly(true)]
		public TextureEnvOperand0RGB_type TextureEnvOperand0RGB_20
		{
			get { return (TextureEnvOperand0RGB_type)this.m_TextureEnvOperand0RGB_20.m_data; }
			set { this.m_TextureEnvOperand0RGB_20.m_data = (UInt32)value; }
		}

		[Category("TextureUnit21")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[ReadOnly(true)]
		public TextureEnvOperand0RGB_type TextureEnvOperand0RGB_21
		{
			get { return (TextureEnvOperand0RGB_type)this.m_TextureEnvOperand0RGB_21.m_data; }
			set { this.m_TextureEnvOperand0RGB_21.m_data = (UInt32)value; }
		}

		[Category("TextureUnit22")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[ReadOnly(true)]
		public TextureEnvOperand0RGB_type TextureEnvOperand0RGB_22
		{
			get { return (TextureEnvOperand0RGB_type)this.m_TextureEnvOperand0RGB_22.m_data; }
			set { this.m_TextureEnvOperand0RGB_22.m_data = (UInt32)value; }
		}

		[Category("TextureUnit23")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[ReadOnly(true)]
		public TextureEnvOperand0RGB_type TextureEnvOperand0RGB_23
		{
			get { return (TextureEnvOperand0RGB_type)this.m_TextureEnvOperand0RGB_23.m_data; }
			set { this.m_TextureEnvOperand0RGB_23.m_data = (UInt32)value; }
		}

		[Category("TextureUnit24")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[ReadOnly(true)]
		public TextureEnvOperand0RGB_type TextureEnvOperand0RGB_24
		{
			// The return type is the enum, not UInt32, so callers and designers see the enum's
			// names. The raw number is reached only through the backing member.
			get { return (TextureEnvOperand0RGB_type)this.m_TextureEnvOperand0RGB_24.m_data; }
			set { this.m_TextureEnvOperand0RGB_24.m_data = (UInt32)value; }
		}

		[Category("TextureUnit25")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[ReadOnly(true)]
		public TextureEnvOperand0RGB_type TextureEnvOperand0RGB_25
		{
			get { return (TextureEnvOperand0RGB_type)this.m_TextureEnvOperand0RGB_25.m_data; }
			set { this.m_TextureEnvOperand0RGB_25.m_data = (UInt32)value; }
		}

		[Category("TextureUnit26")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[ReadOnly(true)]
		public TextureEnvOperand0RGB_type TextureEnvOperand0RGB_26
		{
			get { return (TextureEnvOperand0RGB_type)this.m_TextureEnvOperand0RGB_26.m_data; }
			set { this.m_TextureEnvOperand0RGB_26.m_data = (UInt32)value; }
		}

		[Category("TextureUnit27")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[ReadOnly(true)]
		public TextureEnvOperand0RGB_type TextureEnvOperand0RGB_27
		{
			get { return (TextureEnvOperand0RGB_type)this.m_TextureEnvOperand0RGB_27.m_data; }
			set { this.m_TextureEnvOperand0RGB_27.m_data = (UInt32)value; }
		}

		[Category("TextureUnit28")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[ReadOnly(true)]
		public TextureEnvOperand0RGB_type TextureEnvOperand0RGB_28
		{
			get { return (TextureEnvOperand0RGB_type)this.m_TextureEnvOperand0RGB_28.m_data; }
			set { this.m_TextureEnvOperand0RGB_28.m_data = (UInt32)value; }
		}

		[Category("TextureUnit29")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[ReadOnly(true)]
		public TextureEnvOperand0RGB_type TextureEnvOperand0RGB_29
		{
			get { return (TextureEnvOperand0RGB_type)this.m_TextureEnvOperand0RGB_29.m_data; }
			set { this.m_TextureEnvOperand0RGB_29.m_data = (UInt32)value; }
		}

		[Category("TextureUnit30")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[ReadOnly(true)]
		public TextureEnvOperand0RGB_type TextureEnvOperand0RGB_30
		{
			get { return (TextureEnvOperand0RGB_type)this.m_TextureEnvOperand0RGB_30.m_data; }
			set { this.m_TextureEnvOperand0RGB_30.m_data = (UInt32)value; }
		}

		/// <summary>
		/// This is the last unit in the operand 0 RGB series. A unit with index 32 or above has no
		/// property here.
		/// </summary>
		[Category("TextureUnit31")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[ReadOnly(true)]
		public TextureEnvOperand0RGB_type TextureEnvOperand0RGB_31
		{
			// Worked example: writing a member whose value is 7 stores 7u in
			// m_TextureEnvOperand0RGB_31.m_data, and the next read casts 7 back to the same
			// member.
			get { return (TextureEnvOperand0RGB_type)this.m_TextureEnvOperand0RGB_31.m_data; }
			set { this.m_TextureEnvOperand0RGB_31.m_data = (UInt32)value; }
		}

		/// <summary>
		/// The operand 1 RGB series starts at unit 0. It uses TextureEnvOperand1RGB_type, a
		/// separate enum from the operand 0 type, so a value from one series needs an explicit cast
		/// before it can be assigned to the other.
		/// </summary>
		[Category("TextureUnit00")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[ReadOnly(true)]
		public TextureEnvOperand1RGB_type TextureEnvOperand1RGB_0
		{
			// Same cast rule as for operand 0: an m_data value with no matching member of
			// TextureEnvOperand1RGB_type comes back as an unnamed enum value rather than an error.
			get { return (TextureEnvOperand1RGB_type)this.m_TextureEnvOperand1RGB_0.m_data; }
			// Writes the enum's numeric value as UInt32 into m_TextureEnvOperand1RGB_0.m_data, the
			// only storage this property uses.
			set { this.m_TextureEnvOperand1RGB_0.m_data = (UInt32)value; }
		}

		[Category("TextureUnit01")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[ReadOnly(true)]
		public TextureEnvOperand1RGB_type TextureEnvOperand1RGB_1
		{
			get { return (TextureEnvOperand1RGB_type)this.m_TextureEnvOperand1RGB_1.m_data; }
			set { this.m_TextureEnvOperand1RGB_1.m_data = (UInt32)value; }
		}

		/// <summary>
		/// The category string equals the one on TextureEnvOperand0RGB_2, so a designer lists both
		/// operands of unit 2 under the same TextureUnit02 heading.
		/// </summary>
		[Category("TextureUnit02")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[ReadOnly(true)]
		public TextureEnvOperand1RGB_type TextureEnvOperand1RGB_2
		{
			get { return (TextureEnvOperand1RGB_type)this.m_TextureEnvOperand1RGB_2.m_data; }
			set { this.m_TextureEnvOperand1RGB_2.m_data = (UInt32)value; }
		}

		[Category("TextureUnit03")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[ReadOnly(true)]
		public TextureEnvOperand1RGB_type TextureEnvOperand1RGB_3
		{
			// Reads m_TextureEnvOperand1RGB_3, not the operand 0 member of the same unit. The two
			// operands of a unit are stored in separately named members.
			get { return (TextureEnvOperand1RGB_type)this.m_TextureEnvOperand1RGB_3.m_data; }
			set { this.m_TextureEnvOperand1RGB_3.m_data = (UInt32)value; }
		}

		[Category("TextureUnit04")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[ReadOnly(true)]
		public TextureEnvOperand1RGB_type TextureEnvOperand1RGB_4
		{
			get { return (TextureEnvOperand1RGB_type)this.m_TextureEnvOperand1RGB_4.m_data; }
			set { this.m_TextureEnvOperand1RGB_4.m_data = (UInt32)value; }
		}

		[Category("TextureUnit05")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[ReadOnly(true)]
		public TextureEnvOperand1RGB_type TextureEnvOperand1RGB_5
		{
			get { return (TextureEnvOperand1RGB_type)this.m_TextureEnvOperand1RGB_5.m_data; }
			set { this.m_TextureEnvOperand1RGB_5.m_data = (UInt32)value; }
		}

		[Category("TextureUnit06")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[ReadOnly(true)]
		public TextureEnvOperand1RGB_type TextureEnvOperand1RGB_6
		{
			get { return (TextureEnvOperand1RGB_type)this.m_TextureEnvOperand1RGB_6.m_data; }
			set { this.m_TextureEnvOperand1RGB_6.m_data = (UInt32)value; }
		}

		[Category("TextureUnit07")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[ReadOnly(true)]
		public TextureEnvOperand1RGB_type TextureEnvOperand1RGB_7
		{
			// Units 7 through 21 of the operand 1 series follow the identical attribute and
			// accessor pattern. Only the unit index differs.
			get { return (TextureEnvOperand1RGB_type)this.m_TextureEnvOperand1RGB_7.m_data; }
			set { this.m_TextureEnvOperand1RGB_7.m_data = (UInt32)value; }
		}

		[Category("TextureUnit08")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[ReadOnly(true)]
		public TextureEnvOperand1RGB_type TextureEnvOperand1RGB_8
		{
			get { return (TextureEnvOperand1RGB_type)this.m_TextureEnvOperand1RGB_8.m_data; }
			set { this.m_TextureEnvOperand1RGB_8.m_data = (UInt32)value; }
		}

		[Category("TextureUnit09")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[ReadOnly(true)]
		public TextureEnvOperand1RGB_type TextureEnvOperand1RGB_9
		{
			get { return (TextureEnvOperand1RGB_type)this.m_TextureEnvOperand1RGB_9.m_data; }
			set { this.m_TextureEnvOperand1RGB_9.m_data = (UInt32)value; }
		}

		[Category("TextureUnit10")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[ReadOnly(true)]
		public TextureEnvOperand1RGB_type TextureEnvOperand1RGB_10
		{
			get { return (TextureEnvOperand1RGB_type)this.m_TextureEnvOperand1RGB_10.m_data; }
			set { this.m_TextureEnvOperand1RGB_10.m_data = (UInt32)value; }
		}

		[Category("TextureUnit11")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[ReadOnly(true)]
		public TextureEnvOperand1RGB_type TextureEnvOperand1RGB_11
		{
			get { return (TextureEnvOperand1RGB_type)this.m_TextureEnvOperand1RGB_11.m_data; }
			set { this.m_TextureEnvOperand1RGB_11.m_data = (UInt32)value; }
		}

		[Category("TextureUnit12")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[ReadOnly(true)]
		public TextureEnvOperand1RGB_type TextureEnvOperand1RGB_12
		{
			// Worked example: if m_TextureEnvOperand1RGB_12.m_data holds 0, the getter returns
			// (TextureEnvOperand1RGB_type)0, which is also the enum's default value.
			get { return (TextureEnvOperand1RGB_type)this.m_TextureEnvOperand1RGB_12.m_data; }
			set { this.m_TextureEnvOperand1RGB_12.m_data = (UInt32)value; }
		}

		[Category("TextureUnit13")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[ReadOnly(true)]
		public TextureEnvOperand1RGB_type TextureEnvOperand1RGB_13
		{
			get { return (TextureEnvOperand1RGB_type)this.m_TextureEnvOperand1RGB_13.m_data; }
			set { this.m_TextureEnvOperand1RGB_13.m_data = (UInt32)value; }
		}

		[Category("TextureUnit14")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[ReadOnly(true)]
		public TextureEnvOperand1RGB_type TextureEnvOperand1RGB_14
		{
			get { return (TextureEnvOperand1RGB_type)this.m_TextureEnvOperand1RGB_14.m_data; }
			set { this.m_TextureEnvOperand1RGB_14.m_data = (UInt32)value; }
		}

		[Category("TextureUnit15")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[ReadOnly(true)]
		public TextureEnvOperand1RGB_type TextureEnvOperand1RGB_15
		{
			get { return (TextureEnvOperand1RGB_type)this.m_TextureEnvOperand1RGB_15.m_data; }
			set { this.m_TextureEnvOperand1RGB_15.m_data = (UInt32)value; }
		}

		[Category("TextureUnit16")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[ReadOnly(true)]
		public TextureEnvOperand1RGB_type TextureEnvOperand1RGB_16
		{
			get { return (TextureEnvOperand1RGB_type)this.m_TextureEnvOperand1RGB_16.m_data; }
			set { this.m_TextureEnvOperand1RGB_16.m_data = (UInt32)value; }
		}

		[Category("TextureUnit17")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[ReadOnly(true)]
		public TextureEnvOperand1RGB_type TextureEnvOperand1RGB_17
		{
			// No bounds or consistency check ties this value to the operand 0 value of unit 17.
			// Each property is read and written on its own.
			get { return (TextureEnvOperand1RGB_type)this.m_TextureEnvOperand1RGB_17.m_data; }
			set { this.m_TextureEnvOperand1RGB_17.m_data = (UInt32)value; }
		}

		[Category("TextureUnit18")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[ReadOnly(true)]
		public TextureEnvOperand1RGB_type TextureEnvOperand1RGB_18
		{
			get { return (TextureEnvOperand1RGB_type)this.m_TextureEnvOperand1RGB_18.m_data; }
			set { this.m_TextureEnvOperand1RGB_18.m_data = (UInt32)value; }
		}

		[Category("TextureUnit19")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[ReadOnly(true)]
		public TextureEnvOperand1RGB_type TextureEnvOperand1RGB_19
		{
			get { return (TextureEnvOperand1RGB_type)this.m_TextureEnvOperand1RGB_19.m_data; }
			set { this.m_TextureEnvOperand1RGB_19.m_data = (UInt32)value; }
		}

		[Category("TextureUnit20")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[ReadOnly(true)]
		public TextureEnvOperand1RGB_type TextureEnvOperand1RGB_20
		{
			get { return (TextureEnvOperand1RGB_type)this.m_TextureEnvOperand1RGB_20.m_data; }
			// The setter runs without any notification, so a designer showing this property will
			// not see the change until it reads the value again.
			set { this.m_TextureEnvOperand1RGB_20.m_data = (UInt32)value; }
		}

		/// <summary>
		/// This is the last unit in the operand 1 RGB series, which ends at unit 21, below the
		/// operand 0 series' end at unit 31.
		/// </summary>
		[Category("TextureUnit21")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[ReadOnly(true)]
		public TextureEnvOperand1RGB_type TextureEnvOperand1RGB_21
		{
			// Returns m_TextureEnvOperand1RGB_21.m_data cast to the enum, following the same
			// unchecked cast rule as every other getter.
			get { return (TextureEnvOperand1RGB_type)this.m_TextureEnvOperand1RGB_21.m_data; }
			set { this.m_TextureEnvOperand1RGB_21.m_data = (UInt32)value; }
		}

	}
}
