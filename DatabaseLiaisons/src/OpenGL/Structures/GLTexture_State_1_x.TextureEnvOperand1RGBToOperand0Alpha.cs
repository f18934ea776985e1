/*
 * Exposes per-texture-unit texture environment operand settings of GLTexture_State_1_x as typed
 * enum properties. Each property is a thin view over the m_data of its own backing field. A getter
 * casts m_data through int into the enum type, and a setter reverses that path to a uint. Reading
 * right after a write returns the same member for any value that fits in int. The attributes only
 * shape how a property-grid designer shows the values: Category buckets each property under its
 * texture unit, and ReadOnly(true) blocks editing there. Each accessor touches only the one field
 * named with its own unit number, so the properties can be used in any order.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
namespace Database.Liaisons.OpenGL.Structures
{
	public partial class GLTexture_State_1_x : StateComponent
	{
		/// <summary>
		/// Category groups this property with the other settings of texture unit 22 in a property
		/// grid. ReadOnly(true) makes the grid show the value without letting the user edit it. The
		/// attribute does not stop code from calling the setter below.
		/// </summary>
		[Category("TextureUnit22"), ReadOnly(true), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvOperand1RGB_type TextureEnvOperand1RGB_22
		{
			get
			{
				// The getter casts m_data to int and then to the enum. With m_data = 5 it returns
				// (TextureEnvOperand1RGB_type)5. The cast does not check whether 5 names a defined
				// member, so an unnamed value comes out as a bare number.
				return (TextureEnvOperand1RGB_type) (int) m_TextureEnvOperand1RGB_22.m_data;
			}
			set
			{
				// The setter runs the getter's conversion in reverse: the enum is cast to int,
				// then to uint for storage. A member whose value is 3 is stored as 3u, and the
				// getter above returns that same member.
				m_TextureEnvOperand1RGB_22.m_data = (uint) (int) value;
			}
		}

		/// <summary>
		/// Every property in this run has the same shape, and only the unit number changes. That
		/// number has to agree in three places: the Category text, the property suffix and the
		/// backing field suffix. If they disagree, the grid lists a value under the wrong unit.
		/// </summary>
		[Category("TextureUnit23"), ReadOnly(true), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvOperand1RGB_type TextureEnvOperand1RGB_23
		{
			get
			{
				// In the default unchecked context, a value above int.MaxValue wraps when cast to
				// int. For example, m_data holding 0x80000000 reads back as -2147483648 before the
				// enum cast, with no exception.
				return (TextureEnvOperand1RGB_type) (int) m_TextureEnvOperand1RGB_23.m_data;
			}
			set
			{
				// In an unchecked context, a negative enum value written here is stored as its
				// two's-complement uint. For example, -1 becomes 4294967295u, and the getter turns
				// it back into -1.
				m_TextureEnvOperand1RGB_23.m_data = (uint) (int) value;
			}
		}

		[Category("TextureUnit24"), ReadOnly(true), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvOperand1RGB_type TextureEnvOperand1RGB_24
		{
			get
			{
				return (TextureEnvOperand1RGB_type) (int) m_TextureEnvOperand1RGB_24.m_data;
			}
			set
			{
				m_TextureEnvOperand1RGB_24.m_data = (uint) (int) value;
			}
		}

		[Category("TextureUnit25"), ReadOnly(true), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvOperand1RGB_type TextureEnvOperand1RGB_25
		{
			get
			{
				return (TextureEnvOperand1RGB_type) (int) m_TextureEnvOperand1RGB_25.m_data;
			}
			set
			{
				m_TextureEnvOperand1RGB_25.m_data = (uint) (int) value;
			}
		}

		/// <summary>
		/// The getter and setter pair never range-checks the unit's value. The only constraint
		/// comes from the enum type on the property, and a cast can still push any int through it.
		/// </summary>
		[Category("TextureUnit26"), ReadOnly(true), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvOperand1RGB_type TextureEnvOperand1RGB_26
		{
			get
			{
				return (TextureEnvOperand1RGB_type) (int) m_TextureEnvOperand1RGB_26.m_data;
			}
			set
			{
				m_TextureEnvOperand1RGB_26.m_data = (uint) (int) value;
			}
		}

		[Category("TextureUnit27"), ReadOnly(true), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvOperand1RGB_type TextureEnvOperand1RGB_27
		{
			get
			{
				return (TextureEnvOperand1RGB_type) (int) m_TextureEnvOperand1RGB_27.m_data;
			}
			set
			{
				m_TextureEnvOperand1RGB_27.m_data = (uint) (int) value;
			}
		}

		[Category("TextureUnit28"), ReadOnly(true), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvOperand1RGB_type TextureEnvOperand1RGB_28
		{
			get
			{
				return (TextureEnvOperand1RGB_type) (int) m_TextureEnvOperand1RGB_28.m_data;
			}
			set
			{
				m_TextureEnvOperand1RGB_28.m_data = (uint) (int) value;
			}
		}

		[Category("TextureUnit29"), ReadOnly(true), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvOperand1RGB_type TextureEnvOperand1RGB_29
		{
			get
			{
				return (TextureEnvOperand1RGB_type) (int) m_TextureEnvOperand1RGB_29.m_data;
			}
			set
			{
				m_TextureEnvOperand1RGB_29.m_data = (uint) (int) value;
			}
		}

		/// <summary>
		/// Unit 30 follows the same pattern. Its Category text TextureUnit30 matches the unit
		/// number that ends both the property name and its field name.
		/// </summary>
		[Category("TextureUnit30"), ReadOnly(true), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvOperand1RGB_type TextureEnvOperand1RGB_30
		{
			get
			{
				return (TextureEnvOperand1RGB_type) (int) m_TextureEnvOperand1RGB_30.m_data;
			}
			set
			{
				m_TextureEnvOperand1RGB_30.m_data = (uint) (int) value;
			}
		}

		/// <summary>
		/// Unit 31 closes the operand 1 RGB run, which covers units 22 through 31 here.
		/// </summary>
		[Category("TextureUnit31"), ReadOnly(true), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvOperand1RGB_type TextureEnvOperand1RGB_31
		{
			get
			{
				return (TextureEnvOperand1RGB_type) (int) m_TextureEnvOperand1RGB_31.m_data;
			}
			set
			{
				m_TextureEnvOperand1RGB_31.m_data = (uint) (int) value;
			}
		}
		/// <summary>
		/// The operand 2 RGB block restarts at unit 0 and has 32 properties, units 0 through 31.
		/// The Category pads the unit to two digits, as in TextureUnit00, while the property and
		/// field use a bare _0. Padding keeps text sorting in numeric order: TextureUnit02 sorts
		/// ahead of TextureUnit10, whereas TextureUnit2 would sort after it.
		/// </summary>
		[Category("TextureUnit00"), ReadOnly(true), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvOperand2RGB_type TextureEnvOperand2RGB_0
		{
			get
			{
				// Returns whatever integer is in the unit 0 field's m_data, read as
				// TextureEnvOperand2RGB_type. The result reflects the last write, whether it came
				// through this setter or from code assigning m_data directly.
				return (TextureEnvOperand2RGB_type) (int) m_TextureEnvOperand2RGB_0.m_data;
			}
			set
			{
				// Writes go straight into m_data with no range check. Storing a member whose value
				// is 7 leaves m_data equal to 7u until it is overwritten.
				m_TextureEnvOperand2RGB_0.m_data = (uint) (int) value;
			}
		}

		[Category("TextureUnit01"), ReadOnly(true), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvOperand2RGB_type TextureEnvOperand2RGB_1
		{
			get
			{
				return (TextureEnvOperand2RGB_type) (int) m_TextureEnvOperand2RGB_1.m_data;
			}
			set
			{
				m_TextureEnvOperand2RGB_1.m_data = (uint) (int) value;
			}
		}

		[Category("TextureUnit02"), ReadOnly(true), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvOperand2RGB_type TextureEnvOperand2RGB_2
		{
			get
			{
				return (TextureEnvOperand2RGB_type) (int) m_TextureEnvOperand2RGB_2.m_data;
			}
			set
			{
				m_TextureEnvOperand2RGB_2.m_data = (uint) (int) value;
			}
		}

		/// <summary>
		/// Unit 03's category text also appears on TextureEnvOperand0Alpha_3 further down. The grid
		/// therefore lists the operand 2 RGB value and the alpha operand 0 value together under
		/// TextureUnit03.
		/// </summary>
		[Category("TextureUnit03"), ReadOnly(true), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvOperand2RGB_type TextureEnvOperand2RGB_3
		{
			get
			{
				return (TextureEnvOperand2RGB_type) (int) m_TextureEnvOperand2RGB_3.m_data;
			}
			set
			{
				m_TextureEnvOperand2RGB_3.m_data = (uint) (int) value;
			}
		}

		[Category("TextureUnit04"), ReadOnly(true), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvOperand2RGB_type TextureEnvOperand2RGB_4
		{
			get
			{
				return (TextureEnvOperand2RGB_type) (int) m_TextureEnvOperand2RGB_4.m_data;
			}
			set
			{
				m_TextureEnvOperand2RGB_4.m_data = (uint) (int) value;
			}
		}

		[Category("TextureUnit05"), ReadOnly(true), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvOperand2RGB_type TextureEnvOperand2RGB_5
		{
			get
			{
				return (TextureEnvOperand2RGB_type) (int) m_TextureEnvOperand2RGB_5.m_data;
			}
			set
			{
				m_TextureEnvOperand2RGB_5.m_data = (uint) (int) value;
			}
		}

		[Category("TextureUnit06"), ReadOnly(true), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvOperand2RGB_type TextureEnvOperand2RGB_6
		{
			get
			{
				return (TextureEnvOperand2RGB_type) (int) m_TextureEnvOperand2RGB_6.m_data;
			}
			set
			{
				m_TextureEnvOperand2RGB_6.m_data = (uint) (int) value;
			}
		}

		[Category("TextureUnit07"), ReadOnly(true), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvOperand2RGB_type TextureEnvOperand2RGB_7
		{
			get
			{
				return (TextureEnvOperand2RGB_type) (int) m_TextureEnvOperand2RGB_7.m_data;
			}
			set
			{
				m_TextureEnvOperand2RGB_7.m_data = (uint) (int) value;
			}
		}

		[Category("TextureUnit08"), ReadOnly(true), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvOperand2RGB_type TextureEnvOperand2RGB_8
		{
			get
			{
				return (TextureEnvOperand2RGB_type) (int) m_TextureEnvOperand2RGB_8.m_data;
			}
			set
			{
				m_TextureEnvOperand2RGB_8.m_data = (uint) (int) value;
			}
		}

		[Category("TextureUnit09"), ReadOnly(true), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvOperand2RGB_type TextureEnvOperand2RGB_9
		{
			get
			{
				return (TextureEnvOperand2RGB_type) (int) m_TextureEnvOperand2RGB_9.m_data;
			}
			set
			{
				m_TextureEnvOperand2RGB_9.m_data = (uint) (int) value;
			}
		}

		/// <summary>
		/// From unit 10 on, the padded Category text and the property suffix read alike, as in
		/// TextureUnit10 and _10. Below 10, only the Category carries the leading zero.
		/// </summary>
		[Category("TextureUnit10"), ReadOnly(true), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvOperand2RGB_type TextureEnvOperand2RGB_10
		{
			get
			{
				return (TextureEnvOperand2RGB_type) (int) m_TextureEnvOperand2RGB_10.m_data;
			}
			set
			{
				m_TextureEnvOperand2RGB_10.m_data = (uint) (int) value;
			}
		}

		[Category("TextureUnit11"), ReadOnly(true), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvOperand2RGB_type TextureEnvOperand2RGB_11
		{
			get
			{
				return (TextureEnvOperand2RGB_type) (int) m_TextureEnvOperand2RGB_11.m_data;
			}
			set
			{
				m_TextureEnvOperand2RGB_11.m_data = (uint) (int) value;
			}
		}

		[Category("TextureUnit12"), ReadOnly(true), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvOperand2RGB_type TextureEnvOperand2RGB_12
		{
			get
			{
				return (TextureEnvOperand2RGB_type) (int) m_TextureEnvOperand2RGB_12.m_data;
			}
			set
			{
				m_TextureEnvOperand2RGB_12.m_data = (uint) (int) value;
			}
		}

		[Category("TextureUnit13"), ReadOnly(true), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvOperand2RGB_type TextureEnvOperand2RGB_13
		{
			get
			{
				return (TextureEnvOperand2RGB_type) (int) m_TextureEnvOperand2RGB_13.m_data;
			}
			set
			{
				m_TextureEnvOperand2RGB_13.m_data = (uint) (int) value;
			}
		}

		[Category("TextureUnit14"), ReadOnly(true), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvOperand2RGB_type TextureEnvOperand2RGB_14
		{
			get
			{
				return (TextureEnvOperand2RGB_type) (int) m_TextureEnvOperand2RGB_14.m_data;
			}
			set
			{
				m_TextureEnvOperand2RGB_14.m_data = (uint) (int) value;
			}
		}

		[Category("TextureUnit15"), ReadOnly(true), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvOperand2RGB_type TextureEnvOperand2RGB_15
		{
			get
			{
				return (TextureEnvOperand2RGB_type) (int) m_TextureEnvOperand2RGB_15.m_data;
			}
			set
			{
				m_TextureEnvOperand2RGB_15.m_data = (uint) (int) value;
			}
		}

		/// <summary>
		/// Units 16 through 31 use the same layout as units 0 through 15. These accessors never
		/// check a unit count, so every one of the 32 properties can be read and written.
		/// </summary>
		[Category("TextureUnit16"), ReadOnly(true), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvOperand2RGB_type TextureEnvOperand2RGB_16
		{
			get
			{
				return (TextureEnvOperand2RGB_type) (int) m_TextureEnvOperand2RGB_16.m_data;
			}
			set
			{
				m_TextureEnvOperand2RGB_16.m_data = (uint) (int) value;
			}
		}

		[Category("TextureUnit17"), ReadOnly(true), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvOperand2RGB_type TextureEnvOperand2RGB_17
		{
			get
			{
				return (TextureEnvOperand2RGB_type) (int) m_TextureEnvOperand2RGB_17.m_data;
			}
			set
			{
				m_TextureEnvOperand2RGB_17.m_data = (uint) (int) value;
			}
		}

		[Category("TextureUnit18"), ReadOnly(true), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvOperand2RGB_type TextureEnvOperand2RGB_18
		{
			get
			{
				return (TextureEnvOperand2RGB_type) (int) m_TextureEnvOperand2RGB_18.m_data;
			}
			set
			{
				m_TextureEnvOperand2RGB_18.m_data = (uint) (int) value;
			}
		}

		[Category("TextureUnit19"), ReadOnly(true), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvOperand2RGB_type TextureEnvOperand2RGB_19
		{
			get
			{
				return (TextureEnvOperand2RGB_type) (int) m_TextureEnvOperand2RGB_19.m_data;
			}
			set
			{
				m_TextureEnvOperand2RGB_19.m_data = (uint) (int) value;
			}
		}

		[Category("TextureUnit20"), ReadOnly(true), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvOperand2RGB_type TextureEnvOperand2RGB_20
		{
			get
			{
				return (TextureEnvOperand2RGB_type) (int) m_TextureEnvOperand2RGB_20.m_data;
			}
			set
			{
				m_TextureEnvOperand2RGB_20.m_data = (uint) (int) value;
			}
		}

		[Category("TextureUnit21"), ReadOnly(true), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvOperand2RGB_type TextureEnvOperand2RGB_21
		{
			get
			{
				return (TextureEnvOperand2RGB_type) (int) m_TextureEnvOperand2RGB_21.m_data;
			}
			set
			{
				m_TextureEnvOperand2RGB_21.m_data = (uint) (int) value;
			}
		}

		/// <summary>
		/// Unit 22 has both an operand 1 RGB and an operand 2 RGB property under Category
		/// TextureUnit22. The grid shows them side by side in that unit's group.
		/// </summary>
		[Category("TextureUnit22"), ReadOnly(true), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvOperand2RGB_type TextureEnvOperand2RGB_22
		{
			get
			{
				return (TextureEnvOperand2RGB_type) (int) m_TextureEnvOperand2RGB_22.m_data;
			}
			set
			{
				m_TextureEnvOperand2RGB_22.m_data = (uint) (int) value;
			}
		}

		[Category("TextureUnit23"), ReadOnly(true), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvOperand2RGB_type TextureEnvOperand2RGB_23
		{
			get
			{
				return (TextureEnvOperand2RGB_type) (int) m_TextureEnvOperand2RGB_23.m_data;
			}
			set
			{
				m_TextureEnvOperand2RGB_23.m_data = (uint) (int) value;
			}
		}

		[Category("TextureUnit24"), ReadOnly(true), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvOperand2RGB_type TextureEnvOperand2RGB_24
		{
			get
			{
				return (TextureEnvOperand2RGB_type) (int) m_TextureEnvOperand2RGB_24.m_data;
			}
			set
			{
				m_TextureEnvOperand2RGB_24.m_data = (uint) (int) value;
			}
		}

		[Category("TextureUnit25"), ReadOnly(true), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvOperand2RGB_type TextureEnvOperand2RGB_25
		{
			get
			{
				return (TextureEnvOperand2RGB_type) (int) m_TextureEnvOperand2RGB_25.m_data;
			}
			set
			{
				m_TextureEnvOperand2RGB_25.m_data = (uint) (int) value;
			}
		}

		[Category("TextureUnit26"), ReadOnly(true), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvOperand2RGB_type TextureEnvOperand2RGB_26
		{
			get
			{
				return (TextureEnvOperand2RGB_type) (int) m_TextureEnvOperand2RGB_26.m_data;
			}
			set
			{
				m_TextureEnvOperand2RGB_26.m_data = (uint) (int) value;
			}
		}

		[Category("TextureUnit27"), ReadOnly(true), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvOperand2RGB_type TextureEnvOperand2RGB_27
		{
			get
			{
				return (TextureEnvOperand2RGB_type) (int) m_TextureEnvOperand2RGB_27.m_data;
			}
			set
			{
				// The setter does nothing besides its single assignment. Another property of the
				// same unit keeps its own field and is not updated along with this one.
				m_TextureEnvOperand2RGB_27.m_data = (uint) (int) value;
			}
		}

		[Category("TextureUnit28"), ReadOnly(true), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvOperand2RGB_type TextureEnvOperand2RGB_28
		{
			get
			{
				return (TextureEnvOperand2RGB_type) (int) m_TextureEnvOperand2RGB_28.m_data;
			}
			set
			{
				m_TextureEnvOperand2RGB_28.m_data = (uint) (int) value;
			}
		}

		[Category("TextureUnit29"), ReadOnly(true), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvOperand2RGB_type TextureEnvOperand2RGB_29
		{
			get
			{
				return (TextureEnvOperand2RGB_type) (int) m_TextureEnvOperand2RGB_29.m_data;
			}
			set
			{
				m_TextureEnvOperand2RGB_29.m_data = (uint) (int) value;
			}
		}

		[Category("TextureUnit30"), ReadOnly(true), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvOperand2RGB_type TextureEnvOperand2RGB_30
		{
			get
			{
				return (TextureEnvOperand2RGB_type) (int) m_TextureEnvOperand2RGB_30.m_data;
			}
			set
			{
				m_TextureEnvOperand2RGB_30.m_data = (uint) (int) value;
			}
		}

		/// <summary>
		/// Unit 31 is the last of the operand 2 RGB run. The block that follows switches to the
		/// alpha operand 0 setting and starts again from unit 0.
		/// </summary>
		[Category("TextureUnit31"), ReadOnly(true), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvOperand2RGB_type TextureEnvOperand2RGB_31
		{
			get
			{
				return (TextureEnvOperand2RGB_type) (int) m_TextureEnvOperand2RGB_31.m_data;
			}
			set
			{
				m_TextureEnvOperand2RGB_31.m_data = (uint) (int) value;
			}
		}
		/// <summary>
		/// The operand 0 alpha properties cover units 0 through 9, ten properties in all. They use
		/// TextureEnvOperand0Alpha_type, an enum separate from the RGB ones. C# allows no implicit
		/// conversion between enum types, so an RGB value needs an explicit cast before it can be
		/// assigned here.
		/// </summary>
		[Category("TextureUnit00"), ReadOnly(true), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvOperand0Alpha_type TextureEnvOperand0Alpha_0
		{
			get
			{
				// The conversion matches the RGB getters. With m_data = 2 the getter returns
				// (TextureEnvOperand0Alpha_type)2.
				return (TextureEnvOperand0Alpha_type) (int) m_TextureEnvOperand0Alpha_0.m_data;
			}
			set
			{
				// Casting to int and then to uint keeps the bits. A write of a member with value
				// 1, followed by a read of TextureEnvOperand0Alpha_0, returns that same member.
				m_TextureEnvOperand0Alpha_0.m_data = (uint) (int) value;
			}
		}

		[Category("TextureUnit01"), ReadOnly(true), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvOperand0Alpha_type TextureEnvOperand0Alpha_1
		{
			get
			{
				return (TextureEnvOperand0Alpha_type) (int) m_TextureEnvOperand0Alpha_1.m_data;
			}
			set
			{
				m_TextureEnvOperand0Alpha_1.m_data = (uint) (int) value;
			}
		}

		[Category("TextureUnit02"), ReadOnly(true), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvOperand0Alpha_type TextureEnvOperand0Alpha_2
		{
			get
			{
				return (TextureEnvOperand0Alpha_type) (int) m_TextureEnvOperand0Alpha_2.m_data;
			}
			set
			{
				m_TextureEnvOperand0Alpha_2.m_data = (uint) (int) value;
			}
		}

		/// <summary>
		/// This property shares the exact Category text TextureUnit03 with TextureEnvOperand2RGB_3.
		/// Grouping is by string match, so a typo in either string would split the unit into two
		/// groups.
		/// </summary>
		[Category("TextureUnit03"), ReadOnly(true), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvOperand0Alpha_type TextureEnvOperand0Alpha_3
		{
			get
			{
				return (TextureEnvOperand0Alpha_type) (int) m_TextureEnvOperand0Alpha_3.m_data;
			}
			set
			{
				m_TextureEnvOperand0Alpha_3.m_data = (uint) (int) value;
			}
		}

		[Category("TextureUnit04"), ReadOnly(true), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvOperand0Alpha_type TextureEnvOperand0Alpha_4
		{
			get
			{
				return (TextureEnvOperand0Alpha_type) (int) m_TextureEnvOperand0Alpha_4.m_data;
			}
			set
			{
				m_TextureEnvOperand0Alpha_4.m_data = (uint) (int) value;
			}
		}

		[Category("TextureUnit05"), ReadOnly(true), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvOperand0Alpha_type TextureEnvOperand0Alpha_5
		{
			get
			{
				return (TextureEnvOperand0Alpha_type) (int) m_TextureEnvOperand0Alpha_5.m_data;
			}
			set
			{
				m_TextureEnvOperand0Alpha_5.m_data = (uint) (int) value;
			}
		}

		[Category("TextureUnit06"), ReadOnly(true), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvOperand0Alpha_type TextureEnvOperand0Alpha_6
		{
			get
			{
				return (TextureEnvOperand0Alpha_type) (int) m_TextureEnvOperand0Alpha_6.m_data;
			}
			set
			{
				m_TextureEnvOperand0Alpha_6.m_data = (uint) (int) value;
			}
		}

		/// <summary>
		/// Here, as on each property in the file, ReadOnly(true) affects only designers that honor
		/// the attribute. Assignments from code still go through the setter.
		/// </summary>
		[Category("TextureUnit07"), ReadOnly(true), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvOperand0Alpha_type TextureEnvOperand0Alpha_7
		{
			get
			{
				return (TextureEnvOperand0Alpha_type) (int) m_TextureEnvOperand0Alpha_7.m_data;
			}
			set
			{
				m_TextureEnvOperand0Alpha_7.m_data = (uint) (int) value;
			}
		}

		[Category("TextureUnit08"), ReadOnly(true), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvOperand0Alpha_type TextureEnvOperand0Alpha_8
		{
			get
			{
				return (TextureEnvOperand0Alpha_type) (int) m_TextureEnvOperand0Alpha_8.m_data;
			}
			set
			{
				m_TextureEnvOperand0Alpha_8.m_data = (uint) (int) value;
			}
		}

		[Category("TextureUnit09"), ReadOnly(true), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvOperand0Alpha_type TextureEnvOperand0Alpha_9
		{
			get
			{
				return (TextureEnvOperand0Alpha_type) (int) m_TextureEnvOperand0Alpha_9.m_data;
			}
			set
			{
				// This is the last setter, for alpha operand 0 of unit 9. Like the others, it
				// overwrites m_data in place and returns without any further step.
				m_TextureEnvOperand0Alpha_9.m_data = (uint) (int) value;
			}
		}
	}
}
