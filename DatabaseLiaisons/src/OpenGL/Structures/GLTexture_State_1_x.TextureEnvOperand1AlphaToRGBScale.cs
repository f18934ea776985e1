/*
 * Exposes texture environment settings of GLTexture_State_1_x, one property per texture unit, each
 * a thin view onto the m_data value of a backing field with the same number. The operand
 * properties convert between their enum type and the uint held in m_data in both directions, while
 * the RGB scale properties pass the uint through unchanged. The Category, Description and ReadOnly
 * attributes from System.ComponentModel only shape how a designer such as a property grid groups,
 * annotates and edits these values, and code can still assign every property. No property
 * validates its input and none depends on another, so they can be read or written in any order.
 */
using System.ComponentModel;
using Database.Liaisons.OpenGL.Structures;

namespace Database.Liaisons.OpenGL.Structures
{
    #region 1.x
    /// <summary>
    /// Texture and texture environment state.
    /// </summary>
    public partial class GLTexture_State_1_x : StateComponent
    {
        /// <summary>
        /// Reads m_TextureEnvOperand1Alpha_29.m_data and casts it to TextureEnvOperand1Alpha_type.
        /// The cast does not check that the number is a defined member, so whatever uint is stored
        /// comes back unchanged and may show in a designer as a bare number.
        /// </summary>
        [Category("TextureUnit29")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvOperand1Alpha_type TextureEnvOperand1Alpha_29 { get { return (TextureEnvOperand1Alpha_type)m_TextureEnvOperand1Alpha_29.m_data; } set { m_TextureEnvOperand1Alpha_29.m_data = (uint)value; } }
        /// <summary>
        /// The digit in the property name, the Category string and the backing field name must all
        /// say 30. If one of them differed, the value would be listed under the wrong unit or would
        /// read another unit's field.
        /// </summary>
        [Category("TextureUnit30")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvOperand1Alpha_type TextureEnvOperand1Alpha_30 { get { return (TextureEnvOperand1Alpha_type)m_TextureEnvOperand1Alpha_30.m_data; } set { m_TextureEnvOperand1Alpha_30.m_data = (uint)value; } }
        /// <summary>
        /// Writing stores (uint)value into m_TextureEnvOperand1Alpha_31.m_data with no range or
        /// membership check. The value is read back exactly as it was written.
        /// </summary>
        [Category("TextureUnit31")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvOperand1Alpha_type TextureEnvOperand1Alpha_31 { get { return (TextureEnvOperand1Alpha_type)m_TextureEnvOperand1Alpha_31.m_data; } set { m_TextureEnvOperand1Alpha_31.m_data = (uint)value; } }
        /// <summary>
        /// Unit 0 of the operand 2 alpha series is filed under TextureUnit00, the same category as
        /// TextureEnvRGBScale_0 below. Because of this, a categorized grid shows both settings for
        /// unit 0 side by side.
        /// </summary>
        [Category("TextureUnit00")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvOperand2Alpha_type TextureEnvOperand2Alpha_0 { get { return (TextureEnvOperand2Alpha_type)m_TextureEnvOperand2Alpha_0.m_data; } set { m_TextureEnvOperand2Alpha_0.m_data = (uint)value; } }
        /// <summary>
        /// The Category strings are zero-padded to two digits while the property suffix is not. The
        /// padding keeps alphabetical category order equal to numeric order, so TextureUnit01 sorts
        /// before TextureUnit10 and not after it.
        /// </summary>
        [Category("TextureUnit01")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvOperand2Alpha_type TextureEnvOperand2Alpha_1 { get { return (TextureEnvOperand2Alpha_type)m_TextureEnvOperand2Alpha_1.m_data; } set { m_TextureEnvOperand2Alpha_1.m_data = (uint)value; } }
        /// <summary>
        /// In a round trip, assigning an enum member whose numeric value is V stores V in
        /// m_TextureEnvOperand2Alpha_2.m_data. The getter then casts V back to that same member.
        /// </summary>
        [Category("TextureUnit02")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvOperand2Alpha_type TextureEnvOperand2Alpha_2 { get { return (TextureEnvOperand2Alpha_type)m_TextureEnvOperand2Alpha_2.m_data; } set { m_TextureEnvOperand2Alpha_2.m_data = (uint)value; } }
        /// <summary>
        /// ReadOnly(true) only stops editing through a designer. An assignment in code to this
        /// property still reaches m_TextureEnvOperand2Alpha_3.m_data.
        /// </summary>
        [Category("TextureUnit03")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvOperand2Alpha_type TextureEnvOperand2Alpha_3 { get { return (TextureEnvOperand2Alpha_type)m_TextureEnvOperand2Alpha_3.m_data; } set { m_TextureEnvOperand2Alpha_3.m_data = (uint)value; } }
        /// <summary>
        /// The Description holds the glTexEnv reference page address rather than prose. A
        /// designer's help pane therefore shows that address when unit 4's operand is selected.
        /// </summary>
        [Category("TextureUnit04")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvOperand2Alpha_type TextureEnvOperand2Alpha_4 { get { return (TextureEnvOperand2Alpha_type)m_TextureEnvOperand2Alpha_4.m_data; } set { m_TextureEnvOperand2Alpha_4.m_data = (uint)value; } }
        /// <summary>
        /// Each getter reads m_data again on every call and nothing is cached in the property. A
        /// change written directly to m_TextureEnvOperand2Alpha_5.m_data shows up on the next read.
        /// </summary>
        [Category("TextureUnit05")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvOperand2Alpha_type TextureEnvOperand2Alpha_5 { get { return (TextureEnvOperand2Alpha_type)m_TextureEnvOperand2Alpha_5.m_data; } set { m_TextureEnvOperand2Alpha_5.m_data = (uint)value; } }
        [Category("TextureUnit06")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvOperand2Alpha_type TextureEnvOperand2Alpha_6 { get { return (TextureEnvOperand2Alpha_type)m_TextureEnvOperand2Alpha_6.m_data; } set { m_TextureEnvOperand2Alpha_6.m_data = (uint)value; } }
        /// <summary>
        /// There is no DisplayName attribute, so reflection-based tools such as a property grid
        /// list this entry by its member name. Renaming the property changes what users see.
        /// </summary>
        [Category("TextureUnit07")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvOperand2Alpha_type TextureEnvOperand2Alpha_7 { get { return (TextureEnvOperand2Alpha_type)m_TextureEnvOperand2Alpha_7.m_data; } set { m_TextureEnvOperand2Alpha_7.m_data = (uint)value; } }
        [Category("TextureUnit08")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvOperand2Alpha_type TextureEnvOperand2Alpha_8 { get { return (TextureEnvOperand2Alpha_type)m_TextureEnvOperand2Alpha_8.m_data; } set { m_TextureEnvOperand2Alpha_8.m_data = (uint)value; } }
        /// <summary>
        /// Unit 9 is the last single-digit suffix in this series. From unit 10 on, the property
        /// names grow to two digits while the Category keeps its fixed width, for example
        /// TextureUnit09 followed by TextureUnit10.
        /// </summary>
        [Category("TextureUnit09")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvOperand2Alpha_type TextureEnvOperand2Alpha_9 { get { return (TextureEnvOperand2Alpha_type)m_TextureEnvOperand2Alpha_9.m_data; } set { m_TextureEnvOperand2Alpha_9.m_data = (uint)value; } }
        [Category("TextureUnit10")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvOperand2Alpha_type TextureEnvOperand2Alpha_10 { get { return (TextureEnvOperand2Alpha_type)m_TextureEnvOperand2Alpha_10.m_data; } set { m_TextureEnvOperand2Alpha_10.m_data = (uint)value; } }
        /// <summary>
        /// This setter uses the same cast as the other operand setters, so any
        /// TextureEnvOperand2Alpha_type value, defined or not, is converted to uint and stored in
        /// m_TextureEnvOperand2Alpha_11.m_data.
        /// </summary>
        [Category("TextureUnit11")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvOperand2Alpha_type TextureEnvOperand2Alpha_11 { get { return (TextureEnvOperand2Alpha_type)m_TextureEnvOperand2Alpha_11.m_data; } set { m_TextureEnvOperand2Alpha_11.m_data = (uint)value; } }
        [Category("TextureUnit12")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvOperand2Alpha_type TextureEnvOperand2Alpha_12 { get { return (TextureEnvOperand2Alpha_type)m_TextureEnvOperand2Alpha_12.m_data; } set { m_TextureEnvOperand2Alpha_12.m_data = (uint)value; } }
        [Category("TextureUnit13")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvOperand2Alpha_type TextureEnvOperand2Alpha_13 { get { return (TextureEnvOperand2Alpha_type)m_TextureEnvOperand2Alpha_13.m_data; } set { m_TextureEnvOperand2Alpha_13.m_data = (uint)value; } }
        /// <summary>
        /// The getter and setter for unit 14 touch only m_TextureEnvOperand2Alpha_14. Writing here
        /// leaves every other unit's operand and scale values as they were.
        /// </summary>
        [Category("TextureUnit14")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvOperand2Alpha_type TextureEnvOperand2Alpha_14 { get { return (TextureEnvOperand2Alpha_type)m_TextureEnvOperand2Alpha_14.m_data; } set { m_TextureEnvOperand2Alpha_14.m_data = (uint)value; } }
        [Category("TextureUnit15")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvOperand2Alpha_type TextureEnvOperand2Alpha_15 { get { return (TextureEnvOperand2Alpha_type)m_TextureEnvOperand2Alpha_15.m_data; } set { m_TextureEnvOperand2Alpha_15.m_data = (uint)value; } }
        [Category("TextureUnit16")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvOperand2Alpha_type TextureEnvOperand2Alpha_16 { get { return (TextureEnvOperand2Alpha_type)m_TextureEnvOperand2Alpha_16.m_data; } set { m_TextureEnvOperand2Alpha_16.m_data = (uint)value; } }
        /// <summary>
        /// When copying this block to add a unit, change all four places that carry the number: the
        /// Category text, the property suffix, and the field name in both the getter and the
        /// setter.
        /// </summary>
        [Category("TextureUnit17")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvOperand2Alpha_type TextureEnvOperand2Alpha_17 { get { return (TextureEnvOperand2Alpha_type)m_TextureEnvOperand2Alpha_17.m_data; } set { m_TextureEnvOperand2Alpha_17.m_data = (uint)value; } }
        [Category("TextureUnit18")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvOperand2Alpha_type TextureEnvOperand2Alpha_18 { get { return (TextureEnvOperand2Alpha_type)m_TextureEnvOperand2Alpha_18.m_data; } set { m_TextureEnvOperand2Alpha_18.m_data = (uint)value; } }
        [Category("TextureUnit19")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvOperand2Alpha_type TextureEnvOperand2Alpha_19 { get { return (TextureEnvOperand2Alpha_type)m_TextureEnvOperand2Alpha_19.m_data; } set { m_TextureEnvOperand2Alpha_19.m_data = (uint)value; } }
        /// <summary>
        /// Unit 20's operand is grouped under TextureUnit20, which TextureEnvRGBScale_20 below also
        /// uses. Both values therefore appear in one grid category.
        /// </summary>
        [Category("TextureUnit20")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvOperand2Alpha_type TextureEnvOperand2Alpha_20 { get { return (TextureEnvOperand2Alpha_type)m_TextureEnvOperand2Alpha_20.m_data; } set { m_TextureEnvOperand2Alpha_20.m_data = (uint)value; } }
        [Category("TextureUnit21")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvOperand2Alpha_type TextureEnvOperand2Alpha_21 { get { return (TextureEnvOperand2Alpha_type)m_TextureEnvOperand2Alpha_21.m_data; } set { m_TextureEnvOperand2Alpha_21.m_data = (uint)value; } }
        [Category("TextureUnit22")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvOperand2Alpha_type TextureEnvOperand2Alpha_22 { get { return (TextureEnvOperand2Alpha_type)m_TextureEnvOperand2Alpha_22.m_data; } set { m_TextureEnvOperand2Alpha_22.m_data = (uint)value; } }
        /// <summary>
        /// The conversion in each direction is a plain cast with no lookup table. Reading therefore
        /// yields exactly the enum value whose number equals m_TextureEnvOperand2Alpha_23.m_data.
        /// </summary>
        [Category("TextureUnit23")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvOperand2Alpha_type TextureEnvOperand2Alpha_23 { get { return (TextureEnvOperand2Alpha_type)m_TextureEnvOperand2Alpha_23.m_data; } set { m_TextureEnvOperand2Alpha_23.m_data = (uint)value; } }
        [Category("TextureUnit24")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvOperand2Alpha_type TextureEnvOperand2Alpha_24 { get { return (TextureEnvOperand2Alpha_type)m_TextureEnvOperand2Alpha_24.m_data; } set { m_TextureEnvOperand2Alpha_24.m_data = (uint)value; } }
        [Category("TextureUnit25")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvOperand2Alpha_type TextureEnvOperand2Alpha_25 { get { return (TextureEnvOperand2Alpha_type)m_TextureEnvOperand2Alpha_25.m_data; } set { m_TextureEnvOperand2Alpha_25.m_data = (uint)value; } }
        /// <summary>
        /// Designer support comes only from attributes. No event is raised and no change
        /// notification is sent when the setter runs, so a displayed grid does not refresh by
        /// itself.
        /// </summary>
        [Category("TextureUnit26")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvOperand2Alpha_type TextureEnvOperand2Alpha_26 { get { return (TextureEnvOperand2Alpha_type)m_TextureEnvOperand2Alpha_26.m_data; } set { m_TextureEnvOperand2Alpha_26.m_data = (uint)value; } }
        [Category("TextureUnit27")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvOperand2Alpha_type TextureEnvOperand2Alpha_27 { get { return (TextureEnvOperand2Alpha_type)m_TextureEnvOperand2Alpha_27.m_data; } set { m_TextureEnvOperand2Alpha_27.m_data = (uint)value; } }
        [Category("TextureUnit28")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvOperand2Alpha_type TextureEnvOperand2Alpha_28 { get { return (TextureEnvOperand2Alpha_type)m_TextureEnvOperand2Alpha_28.m_data; } set { m_TextureEnvOperand2Alpha_28.m_data = (uint)value; } }
        /// <summary>
        /// The unit 29 operand 2 alpha value shares the TextureUnit29 category with
        /// TextureEnvOperand1Alpha_29 at the top. A categorized view lists both operands of that
        /// unit together.
        /// </summary>
        [Category("TextureUnit29")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvOperand2Alpha_type TextureEnvOperand2Alpha_29 { get { return (TextureEnvOperand2Alpha_type)m_TextureEnvOperand2Alpha_29.m_data; } set { m_TextureEnvOperand2Alpha_29.m_data = (uint)value; } }
        [Category("TextureUnit30")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvOperand2Alpha_type TextureEnvOperand2Alpha_30 { get { return (TextureEnvOperand2Alpha_type)m_TextureEnvOperand2Alpha_30.m_data; } set { m_TextureEnvOperand2Alpha_30.m_data = (uint)value; } }
        /// <summary>
        /// This is the last operand 2 alpha property, for unit 31, paired in the TextureUnit31
        /// category with TextureEnvOperand1Alpha_31.
        /// </summary>
        [Category("TextureUnit31")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvOperand2Alpha_type TextureEnvOperand2Alpha_31 { get { return (TextureEnvOperand2Alpha_type)m_TextureEnvOperand2Alpha_31.m_data; } set { m_TextureEnvOperand2Alpha_31.m_data = (uint)value; } }
        /// <summary>
        /// The RGB scale properties are plain uint, so unlike the operand properties no cast takes
        /// place. Setting TextureEnvRGBScale_0 to 2 stores 2 in m_TextureEnvRGBScale_0.m_data, and
        /// reading it returns 2.
        /// </summary>
        [Category("TextureUnit00")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public uint TextureEnvRGBScale_0 { get { return m_TextureEnvRGBScale_0.m_data; } set { m_TextureEnvRGBScale_0.m_data = value; } }
        /// <summary>
        /// Any uint, including 0 or uint.MaxValue, is stored unchanged. Nothing here clamps, scales
        /// or rejects the value.
        /// </summary>
        [Category("TextureUnit01")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public uint TextureEnvRGBScale_1 { get { return m_TextureEnvRGBScale_1.m_data; } set { m_TextureEnvRGBScale_1.m_data = value; } }
        [Category("TextureUnit02")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public uint TextureEnvRGBScale_2 { get { return m_TextureEnvRGBScale_2.m_data; } set { m_TextureEnvRGBScale_2.m_data = value; } }
        /// <summary>
        /// These properties use the same Description as the operand properties, so the designer
        /// help text for the scale shows the same glTexEnv page address.
        /// </summary>
        [Category("TextureUnit03")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public uint TextureEnvRGBScale_3 { get { return m_TextureEnvRGBScale_3.m_data; } set { m_TextureEnvRGBScale_3.m_data = value; } }
        [Category("TextureUnit04")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public uint TextureEnvRGBScale_4 { get { return m_TextureEnvRGBScale_4.m_data; } set { m_TextureEnvRGBScale_4.m_data = value; } }
        [Category("TextureUnit05")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public uint TextureEnvRGBScale_5 { get { return m_TextureEnvRGBScale_5.m_data; } set { m_TextureEnvRGBScale_5.m_data = value; } }
        /// <summary>
        /// The getter and setter can be used in any order. A read before any write returns whatever
        /// m_TextureEnvRGBScale_6.m_data already holds.
        /// </summary>
        [Category("TextureUnit06")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public uint TextureEnvRGBScale_6 { get { return m_TextureEnvRGBScale_6.m_data; } set { m_TextureEnvRGBScale_6.m_data = value; } }
        [Category("TextureUnit07")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public uint TextureEnvRGBScale_7 { get { return m_TextureEnvRGBScale_7.m_data; } set { m_TextureEnvRGBScale_7.m_data = value; } }
        [Category("TextureUnit08")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public uint TextureEnvRGBScale_8 { get { return m_TextureEnvRGBScale_8.m_data; } set { m_TextureEnvRGBScale_8.m_data = value; } }
        /// <summary>
        /// Unit 9's scale is grouped under TextureUnit09, next to TextureEnvOperand2Alpha_9. The
        /// zero padding keeps this category ahead of TextureUnit10 in the grid.
        /// </summary>
        [Category("TextureUnit09")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public uint TextureEnvRGBScale_9 { get { return m_TextureEnvRGBScale_9.m_data; } set { m_TextureEnvRGBScale_9.m_data = value; } }
        [Category("TextureUnit10")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public uint TextureEnvRGBScale_10 { get { return m_TextureEnvRGBScale_10.m_data; } set { m_TextureEnvRGBScale_10.m_data = value; } }
        [Category("TextureUnit11")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public uint TextureEnvRGBScale_11 { get { return m_TextureEnvRGBScale_11.m_data; } set { m_TextureEnvRGBScale_11.m_data = value; } }
        /// <summary>
        /// The type is uint rather than an enum, so a property grid offers a numeric text box for
        /// this value instead of a drop-down of named members, once editing is allowed.
        /// </summary>
        [Category("TextureUnit12")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public uint TextureEnvRGBScale_12 { get { return m_TextureEnvRGBScale_12.m_data; } set { m_TextureEnvRGBScale_12.m_data = value; } }
        [Category("TextureUnit13")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public uint TextureEnvRGBScale_13 { get { return m_TextureEnvRGBScale_13.m_data; } set { m_TextureEnvRGBScale_13.m_data = value; } }
        [Category("TextureUnit14")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public uint TextureEnvRGBScale_14 { get { return m_TextureEnvRGBScale_14.m_data; } set { m_TextureEnvRGBScale_14.m_data = value; } }
        /// <summary>
        /// Writing goes straight into m_TextureEnvRGBScale_15.m_data. Any consumer that reads that
        /// field sees the new value immediately, with no copy kept in the property.
        /// </summary>
        [Category("TextureUnit15")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public uint TextureEnvRGBScale_15 { get { return m_TextureEnvRGBScale_15.m_data; } set { m_TextureEnvRGBScale_15.m_data = value; } }
        [Category("TextureUnit16")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public uint TextureEnvRGBScale_16 { get { return m_TextureEnvRGBScale_16.m_data; } set { m_TextureEnvRGBScale_16.m_data = value; } }
        [Category("TextureUnit17")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public uint TextureEnvRGBScale_17 { get { return m_TextureEnvRGBScale_17.m_data; } set { m_TextureEnvRGBScale_17.m_data = value; } }
        /// <summary>
        /// A value written here round-trips bit for bit. For example, assigning 4 leaves
        /// m_TextureEnvRGBScale_18.m_data equal to 4, and the getter returns 4.
        /// </summary>
        [Category("TextureUnit18")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public uint TextureEnvRGBScale_18 { get { return m_TextureEnvRGBScale_18.m_data; } set { m_TextureEnvRGBScale_18.m_data = value; } }
        [Category("TextureUnit19")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public uint TextureEnvRGBScale_19 { get { return m_TextureEnvRGBScale_19.m_data; } set { m_TextureEnvRGBScale_19.m_data = value; } }
        /// <summary>
        /// When adding or moving a scale property, keep the two-digit Category text in step with
        /// the suffix. TextureUnit20 must pair with TextureEnvRGBScale_20 and
        /// m_TextureEnvRGBScale_20.
        /// </summary>
        [Category("TextureUnit20")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public uint TextureEnvRGBScale_20 { get { return m_TextureEnvRGBScale_20.m_data; } set { m_TextureEnvRGBScale_20.m_data = value; } }
        [Category("TextureUnit21")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public uint TextureEnvRGBScale_21 { get { return m_TextureEnvRGBScale_21.m_data; } set { m_TextureEnvRGBScale_21.m_data = value; } }
        /// <summary>
        /// Unit 22's scale ends the properties declared here. Its TextureUnit22 category matches
        /// TextureEnvOperand2Alpha_22 above, so both appear in the same group.
        /// </summary>
        [Category("TextureUnit22")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public uint TextureEnvRGBScale_22 { get { return m_TextureEnvRGBScale_22.m_data; } set { m_TextureEnvRGBScale_22.m_data = value; } }
    }
    #endregion
}
