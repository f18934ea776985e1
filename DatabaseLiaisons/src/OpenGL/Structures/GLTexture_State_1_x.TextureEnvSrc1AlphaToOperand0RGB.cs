/*
 * Publishes texture-environment combiner settings of GLTexture_State_1_x as one typed property per
 * texture unit, for display in a property grid. It covers the Src1Alpha source for units 15 to 31,
 * the Src2Alpha source for units 0 to 31 and Operand0RGB for units 0 and 1. Each property passes
 * straight through to the m_data value of the backing field with the same name plus an m_ prefix:
 * the getter casts that stored uint to the property's enum type, and the setter casts the enum
 * back to uint. Nothing is cached, validated or signalled, so a read reflects the latest write to
 * the backing field, and the properties can be used in any order. The attributes only steer the
 * designer: ReadOnly marks them non-editable in the grid, Description supplies help text and
 * Category gathers all settings of one unit under one heading.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Windows.Forms.Design;

namespace Database.Liaisons.OpenGL.Structures
{
	public partial class GLTexture_State_1_x : StateComponent
	{
		#region Properties
		/// <summary>
		/// ReadOnly(true) only stops editing through a PropertyGrid or another TypeDescriptor-based
		/// editor. The public setter below still lets code change the value, so other code must not
		/// assume these properties stay fixed.
		/// </summary>
		[ReadOnly(true)]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[Category("TextureUnit15")]
		public TextureEnvSrc1Alpha_type TextureEnvSrc1Alpha_15
		{	get{ return (TextureEnvSrc1Alpha_type)m_TextureEnvSrc1Alpha_15.m_data;}
			// The explicit cast writes the enum's numeric value into m_data unchanged. Nothing
			// limits it to the enum's named members, so whatever number the caller passes is what
			// the getter later returns.
			set{ m_TextureEnvSrc1Alpha_15.m_data = (uint)value; }
		}
		/// <summary>
		/// Category names are zero-padded to two digits so the grid's alphabetical order matches
		/// unit order. TextureUnit09 sorts before TextureUnit16, whereas an unpadded TextureUnit9
		/// would sort after TextureUnit16.
		/// </summary>
		[ReadOnly(true)]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[Category("TextureUnit16")]
		public TextureEnvSrc1Alpha_type TextureEnvSrc1Alpha_16
		{	get{ return (TextureEnvSrc1Alpha_type)m_TextureEnvSrc1Alpha_16.m_data;}
			// Each setter touches only its own unit's backing field, so assigning
			// TextureEnvSrc1Alpha_16 leaves units 15 and 17 unchanged.
			set{ m_TextureEnvSrc1Alpha_16.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[Category("TextureUnit17")]
		public TextureEnvSrc1Alpha_type TextureEnvSrc1Alpha_17
		{	get{ return (TextureEnvSrc1Alpha_type)m_TextureEnvSrc1Alpha_17.m_data;}
			set{ m_TextureEnvSrc1Alpha_17.m_data = (uint)value; }
		}
		/// <summary>
		/// Property names carry the unit number without padding, while the Category string pads it.
		/// When adding or renaming a unit, change both together: suffix _18 pairs with
		/// TextureUnit18, and suffix _5 pairs with TextureUnit05.
		/// </summary>
		[ReadOnly(true)]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[Category("TextureUnit18")]
		public TextureEnvSrc1Alpha_type TextureEnvSrc1Alpha_18
		{	get{ return (TextureEnvSrc1Alpha_type)m_TextureEnvSrc1Alpha_18.m_data;}
			// For any member whose numeric value lies between 0 and uint.MaxValue, setting it here
			// and then reading the getter returns that same member, because the value passes
			// through m_data unchanged.
			set{ m_TextureEnvSrc1Alpha_18.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[Category("TextureUnit19")]
		public TextureEnvSrc1Alpha_type TextureEnvSrc1Alpha_19
		{	get{ return (TextureEnvSrc1Alpha_type)m_TextureEnvSrc1Alpha_19.m_data;}
			// These accessors do nothing beyond a cast, so reading or writing through the property
			// gives the same result as touching m_TextureEnvSrc1Alpha_19.m_data directly.
			set{ m_TextureEnvSrc1Alpha_19.m_data = (uint)value; }
		}
		/// <summary>
		/// The getter's cast from uint never throws. A stored number that matches no named member
		/// comes back as an unnamed TextureEnvSrc1Alpha_type value rather than an error, so code
		/// that switches over the enum needs a default branch.
		/// </summary>
		[ReadOnly(true)]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[Category("TextureUnit20")]
		public TextureEnvSrc1Alpha_type TextureEnvSrc1Alpha_20
		{	get{ return (TextureEnvSrc1Alpha_type)m_TextureEnvSrc1Alpha_20.m_data;}
			set{ m_TextureEnvSrc1Alpha_20.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[Category("TextureUnit21")]
		public TextureEnvSrc1Alpha_type TextureEnvSrc1Alpha_21
		{	get{ return (TextureEnvSrc1Alpha_type)m_TextureEnvSrc1Alpha_21.m_data;}
			set{ m_TextureEnvSrc1Alpha_21.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[Category("TextureUnit22")]
		public TextureEnvSrc1Alpha_type TextureEnvSrc1Alpha_22
		{	get{ return (TextureEnvSrc1Alpha_type)m_TextureEnvSrc1Alpha_22.m_data;}
			set{ m_TextureEnvSrc1Alpha_22.m_data = (uint)value; }
		}
		/// <summary>
		/// The Src1Alpha properties in this stretch run from unit 15 up to unit 31, which is the
		/// highest index used by any Category here.
		/// </summary>
		[ReadOnly(true)]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[Category("TextureUnit23")]
		public TextureEnvSrc1Alpha_type TextureEnvSrc1Alpha_23
		{	get{ return (TextureEnvSrc1Alpha_type)m_TextureEnvSrc1Alpha_23.m_data;}
			set{ m_TextureEnvSrc1Alpha_23.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[Category("TextureUnit24")]
		public TextureEnvSrc1Alpha_type TextureEnvSrc1Alpha_24
		{	get{ return (TextureEnvSrc1Alpha_type)m_TextureEnvSrc1Alpha_24.m_data;}
			set{ m_TextureEnvSrc1Alpha_24.m_data = (uint)value; }
		}
		/// <summary>
		/// Description holds the same reference text on every property, so the grid's help pane
		/// shows identical text for each unit and gives no unit-specific information.
		/// </summary>
		[ReadOnly(true)]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[Category("TextureUnit25")]
		public TextureEnvSrc1Alpha_type TextureEnvSrc1Alpha_25
		{	get{ return (TextureEnvSrc1Alpha_type)m_TextureEnvSrc1Alpha_25.m_data;}
			set{ m_TextureEnvSrc1Alpha_25.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[Category("TextureUnit26")]
		public TextureEnvSrc1Alpha_type TextureEnvSrc1Alpha_26
		{	get{ return (TextureEnvSrc1Alpha_type)m_TextureEnvSrc1Alpha_26.m_data;}
			set{ m_TextureEnvSrc1Alpha_26.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[Category("TextureUnit27")]
		public TextureEnvSrc1Alpha_type TextureEnvSrc1Alpha_27
		{	get{ return (TextureEnvSrc1Alpha_type)m_TextureEnvSrc1Alpha_27.m_data;}
			set{ m_TextureEnvSrc1Alpha_27.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[Category("TextureUnit28")]
		public TextureEnvSrc1Alpha_type TextureEnvSrc1Alpha_28
		{	get{ return (TextureEnvSrc1Alpha_type)m_TextureEnvSrc1Alpha_28.m_data;}
			set{ m_TextureEnvSrc1Alpha_28.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[Category("TextureUnit29")]
		public TextureEnvSrc1Alpha_type TextureEnvSrc1Alpha_29
		{	get{ return (TextureEnvSrc1Alpha_type)m_TextureEnvSrc1Alpha_29.m_data;}
			set{ m_TextureEnvSrc1Alpha_29.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[Category("TextureUnit30")]
		public TextureEnvSrc1Alpha_type TextureEnvSrc1Alpha_30
		{	get{ return (TextureEnvSrc1Alpha_type)m_TextureEnvSrc1Alpha_30.m_data;}
			set{ m_TextureEnvSrc1Alpha_30.m_data = (uint)value; }
		}
		/// <summary>
		/// TextureEnvSrc1Alpha_31 closes the Src1Alpha run. The next property starts a different
		/// setting at unit 0 rather than continuing this numbering.
		/// </summary>
		[ReadOnly(true)]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[Category("TextureUnit31")]
		public TextureEnvSrc1Alpha_type TextureEnvSrc1Alpha_31
		{	get{ return (TextureEnvSrc1Alpha_type)m_TextureEnvSrc1Alpha_31.m_data;}
			set{ m_TextureEnvSrc1Alpha_31.m_data = (uint)value; }
		}
		/// <summary>
		/// Src2Alpha starts again at unit 0 and reuses the Category strings that Src1Alpha uses. In
		/// a categorized grid, both alpha sources of one unit, for example TextureUnit20, therefore
		/// appear side by side under that heading.
		/// </summary>
		[ReadOnly(true)]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[Category("TextureUnit00")]
		public TextureEnvSrc2Alpha_type TextureEnvSrc2Alpha_0
		{	get{ return (TextureEnvSrc2Alpha_type)m_TextureEnvSrc2Alpha_0.m_data;}
			// The property type is TextureEnvSrc2Alpha_type, not TextureEnvSrc1Alpha_type. A
			// Src1Alpha value cannot be assigned here without an explicit cast, which keeps the
			// two sources from being mixed up by accident.
			set{ m_TextureEnvSrc2Alpha_0.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[Category("TextureUnit01")]
		public TextureEnvSrc2Alpha_type TextureEnvSrc2Alpha_1
		{	get{ return (TextureEnvSrc2Alpha_type)m_TextureEnvSrc2Alpha_1.m_data;}
			set{ m_TextureEnvSrc2Alpha_1.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[Category("TextureUnit02")]
		public TextureEnvSrc2Alpha_type TextureEnvSrc2Alpha_2
		{	get{ return (TextureEnvSrc2Alpha_type)m_TextureEnvSrc2Alpha_2.m_data;}
			set{ m_TextureEnvSrc2Alpha_2.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[Category("TextureUnit03")]
		public TextureEnvSrc2Alpha_type TextureEnvSrc2Alpha_3
		{	get{ return (TextureEnvSrc2Alpha_type)m_TextureEnvSrc2Alpha_3.m_data;}
			set{ m_TextureEnvSrc2Alpha_3.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[Category("TextureUnit04")]
		public TextureEnvSrc2Alpha_type TextureEnvSrc2Alpha_4
		{	get{ return (TextureEnvSrc2Alpha_type)m_TextureEnvSrc2Alpha_4.m_data;}
			// Setting unit 4 changes only its Src2Alpha value; the other settings of this unit are
			// held in separate backing fields.
			set{ m_TextureEnvSrc2Alpha_4.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[Category("TextureUnit05")]
		public TextureEnvSrc2Alpha_type TextureEnvSrc2Alpha_5
		{	get{ return (TextureEnvSrc2Alpha_type)m_TextureEnvSrc2Alpha_5.m_data;}
			set{ m_TextureEnvSrc2Alpha_5.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[Category("TextureUnit06")]
		public TextureEnvSrc2Alpha_type TextureEnvSrc2Alpha_6
		{	get{ return (TextureEnvSrc2Alpha_type)m_TextureEnvSrc2Alpha_6.m_data;}
			set{ m_TextureEnvSrc2Alpha_6.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[Category("TextureUnit07")]
		public TextureEnvSrc2Alpha_type TextureEnvSrc2Alpha_7
		{	get{ return (TextureEnvSrc2Alpha_type)m_TextureEnvSrc2Alpha_7.m_data;}
			set{ m_TextureEnvSrc2Alpha_7.m_data = (uint)value; }
		}
		/// <summary>
		/// As with every property here, the getter reads m_data at call time, so there is no stale
		/// copy to invalidate after the field changes.
		/// </summary>
		[ReadOnly(true)]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[Category("TextureUnit08")]
		public TextureEnvSrc2Alpha_type TextureEnvSrc2Alpha_8
		{	get{ return (TextureEnvSrc2Alpha_type)m_TextureEnvSrc2Alpha_8.m_data;}
			set{ m_TextureEnvSrc2Alpha_8.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[Category("TextureUnit09")]
		public TextureEnvSrc2Alpha_type TextureEnvSrc2Alpha_9
		{	get{ return (TextureEnvSrc2Alpha_type)m_TextureEnvSrc2Alpha_9.m_data;}
			set{ m_TextureEnvSrc2Alpha_9.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[Category("TextureUnit10")]
		public TextureEnvSrc2Alpha_type TextureEnvSrc2Alpha_10
		{	get{ return (TextureEnvSrc2Alpha_type)m_TextureEnvSrc2Alpha_10.m_data;}
			set{ m_TextureEnvSrc2Alpha_10.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[Category("TextureUnit11")]
		public TextureEnvSrc2Alpha_type TextureEnvSrc2Alpha_11
		{	get{ return (TextureEnvSrc2Alpha_type)m_TextureEnvSrc2Alpha_11.m_data;}
			// Units 10 and above need no padding, so the property suffix and the Category number
			// read the same from here on, for example _11 and TextureUnit11.
			set{ m_TextureEnvSrc2Alpha_11.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[Category("TextureUnit12")]
		public TextureEnvSrc2Alpha_type TextureEnvSrc2Alpha_12
		{	get{ return (TextureEnvSrc2Alpha_type)m_TextureEnvSrc2Alpha_12.m_data;}
			set{ m_TextureEnvSrc2Alpha_12.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[Category("TextureUnit13")]
		public TextureEnvSrc2Alpha_type TextureEnvSrc2Alpha_13
		{	get{ return (TextureEnvSrc2Alpha_type)m_TextureEnvSrc2Alpha_13.m_data;}
			set{ m_TextureEnvSrc2Alpha_13.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[Category("TextureUnit14")]
		public TextureEnvSrc2Alpha_type TextureEnvSrc2Alpha_14
		{	get{ return (TextureEnvSrc2Alpha_type)m_TextureEnvSrc2Alpha_14.m_data;}
			set{ m_TextureEnvSrc2Alpha_14.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[Category("TextureUnit15")]
		public TextureEnvSrc2Alpha_type TextureEnvSrc2Alpha_15
		{	get{ return (TextureEnvSrc2Alpha_type)m_TextureEnvSrc2Alpha_15.m_data;}
			set{ m_TextureEnvSrc2Alpha_15.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[Category("TextureUnit16")]
		public TextureEnvSrc2Alpha_type TextureEnvSrc2Alpha_16
		{	get{ return (TextureEnvSrc2Alpha_type)m_TextureEnvSrc2Alpha_16.m_data;}
			set{ m_TextureEnvSrc2Alpha_16.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[Category("TextureUnit17")]
		public TextureEnvSrc2Alpha_type TextureEnvSrc2Alpha_17
		{	get{ return (TextureEnvSrc2Alpha_type)m_TextureEnvSrc2Alpha_17.m_data;}
			set{ m_TextureEnvSrc2Alpha_17.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[Category("TextureUnit18")]
		public TextureEnvSrc2Alpha_type TextureEnvSrc2Alpha_18
		{	get{ return (TextureEnvSrc2Alpha_type)m_TextureEnvSrc2Alpha_18.m_data;}
			set{ m_TextureEnvSrc2Alpha_18.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[Category("TextureUnit19")]
		public TextureEnvSrc2Alpha_type TextureEnvSrc2Alpha_19
		{	get{ return (TextureEnvSrc2Alpha_type)m_TextureEnvSrc2Alpha_19.m_data;}
			set{ m_TextureEnvSrc2Alpha_19.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[Category("TextureUnit20")]
		public TextureEnvSrc2Alpha_type TextureEnvSrc2Alpha_20
		{	get{ return (TextureEnvSrc2Alpha_type)m_TextureEnvSrc2Alpha_20.m_data;}
			set{ m_TextureEnvSrc2Alpha_20.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[Category("TextureUnit21")]
		public TextureEnvSrc2Alpha_type TextureEnvSrc2Alpha_21
		{	get{ return (TextureEnvSrc2Alpha_type)m_TextureEnvSrc2Alpha_21.m_data;}
			set{ m_TextureEnvSrc2Alpha_21.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[Category("TextureUnit22")]
		public TextureEnvSrc2Alpha_type TextureEnvSrc2Alpha_22
		{	get{ return (TextureEnvSrc2Alpha_type)m_TextureEnvSrc2Alpha_22.m_data;}
			set{ m_TextureEnvSrc2Alpha_22.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[Category("TextureUnit23")]
		public TextureEnvSrc2Alpha_type TextureEnvSrc2Alpha_23
		{	get{ return (TextureEnvSrc2Alpha_type)m_TextureEnvSrc2Alpha_23.m_data;}
			set{ m_TextureEnvSrc2Alpha_23.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[Category("TextureUnit24")]
		public TextureEnvSrc2Alpha_type TextureEnvSrc2Alpha_24
		{	get{ return (TextureEnvSrc2Alpha_type)m_TextureEnvSrc2Alpha_24.m_data;}
			set{ m_TextureEnvSrc2Alpha_24.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[Category("TextureUnit25")]
		public TextureEnvSrc2Alpha_type TextureEnvSrc2Alpha_25
		{	get{ return (TextureEnvSrc2Alpha_type)m_TextureEnvSrc2Alpha_25.m_data;}
			set{ m_TextureEnvSrc2Alpha_25.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[Category("TextureUnit26")]
		public TextureEnvSrc2Alpha_type TextureEnvSrc2Alpha_26
		{	get{ return (TextureEnvSrc2Alpha_type)m_TextureEnvSrc2Alpha_26.m_data;}
			set{ m_TextureEnvSrc2Alpha_26.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[Category("TextureUnit27")]
		public TextureEnvSrc2Alpha_type TextureEnvSrc2Alpha_27
		{	get{ return (TextureEnvSrc2Alpha_type)m_TextureEnvSrc2Alpha_27.m_data;}
			set{ m_TextureEnvSrc2Alpha_27.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[Category("TextureUnit28")]
		public TextureEnvSrc2Alpha_type TextureEnvSrc2Alpha_28
		{	get{ return (TextureEnvSrc2Alpha_type)m_TextureEnvSrc2Alpha_28.m_data;}
			set{ m_TextureEnvSrc2Alpha_28.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[Category("TextureUnit29")]
		public TextureEnvSrc2Alpha_type TextureEnvSrc2Alpha_29
		{	get{ return (TextureEnvSrc2Alpha_type)m_TextureEnvSrc2Alpha_29.m_data;}
			set{ m_TextureEnvSrc2Alpha_29.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[Category("TextureUnit30")]
		public TextureEnvSrc2Alpha_type TextureEnvSrc2Alpha_30
		{	get{ return (TextureEnvSrc2Alpha_type)m_TextureEnvSrc2Alpha_30.m_data;}
			set{ m_TextureEnvSrc2Alpha_30.m_data = (uint)value; }
		}
		/// <summary>
		/// Unit 31 is the last Src2Alpha entry, giving 32 properties for this setting, units 0
		/// through 31.
		/// </summary>
		[ReadOnly(true)]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[Category("TextureUnit31")]
		public TextureEnvSrc2Alpha_type TextureEnvSrc2Alpha_31
		{	get{ return (TextureEnvSrc2Alpha_type)m_TextureEnvSrc2Alpha_31.m_data;}
			set{ m_TextureEnvSrc2Alpha_31.m_data = (uint)value; }
		}
		/// <summary>
		/// Operand0RGB follows with only units 0 and 1. It uses the same cast-through pattern and
		/// the same TextureUnitNN grouping, so its entries join the alpha-source entries under the
		/// headings for units 00 and 01.
		/// </summary>
		[ReadOnly(true)]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[Category("TextureUnit00")]
		public TextureEnvOperand0RGB_type TextureEnvOperand0RGB_0
		{	get{ return (TextureEnvOperand0RGB_type)m_TextureEnvOperand0RGB_0.m_data;}
			// TextureEnvOperand0RGB_type is a third, separate enum type. The grid lists its own
			// named members for this property instead of those of the alpha-source enums.
			set{ m_TextureEnvOperand0RGB_0.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		[Category("TextureUnit01")]
		public TextureEnvOperand0RGB_type TextureEnvOperand0RGB_1
		{	get{ return (TextureEnvOperand0RGB_type)m_TextureEnvOperand0RGB_1.m_data;}
			// Like unit 0, this setter stores the cast value straight into
			// m_TextureEnvOperand0RGB_1.m_data, independent of the Src2Alpha field of the same
			// unit.
			set{ m_TextureEnvOperand0RGB_1.m_data = (uint)value; }
		}
		#endregion // Properties
	} // end of partial class GLTexture_State_1_x
} // end of namespace Database.Liaisons.OpenGL.Structures
