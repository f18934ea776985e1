/*
 * Exposes texture environment settings of GLTexture_State_1_x per texture unit as typed properties
 * for a property grid. Each combine accessor reads the raw uint in its backing field's m_data and
 * returns it as an enum, and writes the enum back as a uint, so stored state stays numeric while a
 * designer shows named values. The attributes put every accessor under its unit's category, mark
 * it read-only for designers, and point its help text at the glTexEnv reference.
 * TextureEnvColor_31 differs from the rest: it replaces its whole backing glColor field rather
 * than a numeric member.
 */
#region

using System.ComponentModel;
using System.Drawing.Design;

#endregion

namespace Database.Liaisons.OpenGL.Structures
{
    public partial class GLTexture_State_1_x : StateComponent
    {
        #region Properties

        /// <summary>
        /// Categories use two-digit unit numbers because a property grid sorts category names as
        /// text by default. With padding, TextureUnit02 comes before TextureUnit10; an unpadded
        /// TextureUnit2 would land after TextureUnit10. The property names keep unpadded suffixes,
        /// so _31 here pairs with the category TextureUnit31.
        /// </summary>
        [Category("TextureUnit31")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public glColor TextureEnvColor_31
        {
            // Returns the backing glColor field directly, with no cast and no m_data access, so
            // the grid shows whatever the glColor type itself exposes.
            get { return m_TextureEnvColor_31; }
            // Replaces the whole backing field in one assignment instead of editing a member, so
            // all parts of the color change together.
            set { m_TextureEnvColor_31 = value; }
        }

        /// <summary>
        /// The order of the attributes varies from one accessor to the next. C# applies the same
        /// three attributes whatever their order, so the grid treats every combine accessor alike.
        /// </summary>
        [ReadOnly(true)]
        [Category("TextureUnit00")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvCombineRGB_type TextureEnvCombineRGB_0
        {
            // Reads the raw number stored in m_data and casts it to the enum. The cast does not
            // check whether the number names a defined member, so an unexpected value shows up as
            // a bare number instead of failing.
            get { return (TextureEnvCombineRGB_type)m_TextureEnvCombineRGB_0.m_data; }

            // Stores the enum's numeric value as a uint, with no range check and no change
            // notification. For example, a member whose value is 5 is written as 5u, and the
            // getter above turns 5u back into that same member.
            set { m_TextureEnvCombineRGB_0.m_data = (uint)value; }
        }

        /// <summary>
        /// ReadOnly(true) only stops interactive editing in a designer such as a property grid.
        /// Code can still call this setter, which writes straight through to the backing field.
        /// </summary>
        [Category("TextureUnit01")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvCombineRGB_type TextureEnvCombineRGB_1
        {
            // Each accessor is tied to the field with the same suffix. When adding or renaming
            // one, the property suffix, the Category text and the backing field must all name the
            // same unit, because nothing checks that they agree.
            get { return (TextureEnvCombineRGB_type)m_TextureEnvCombineRGB_1.m_data; }

            // Only the number is stored, so renaming an enum member does not affect stored values
            // as long as its numeric value stays the same.
            set { m_TextureEnvCombineRGB_1.m_data = (uint)value; }
        }

        /// <summary>
        /// The Description attribute supplies the help text a grid shows when this property is
        /// selected. Here it points at the glTexEnv reference, where the combine RGB parameter
        /// selects the function that mixes color sources when the texture environment mode is
        /// combine.
        /// </summary>
        [Category("TextureUnit02")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvCombineRGB_type TextureEnvCombineRGB_2
        {
            get { return (TextureEnvCombineRGB_type)m_TextureEnvCombineRGB_2.m_data; }

            // The value is cast to uint before it is stored, so m_data never holds the enum type
            // itself. Any code that reads m_data directly sees only the number.
            set { m_TextureEnvCombineRGB_2.m_data = (uint)value; }
        }

        [Category("TextureUnit03")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvCombineRGB_type TextureEnvCombineRGB_3
        {
            get { return (TextureEnvCombineRGB_type)m_TextureEnvCombineRGB_3.m_data; }

            set { m_TextureEnvCombineRGB_3.m_data = (uint)value; }
        }

        /// <summary>
        /// By default a property grid orders properties by name within a category, so the order of
        /// declarations in this file does not change what is displayed.
        /// </summary>
        [Category("TextureUnit04")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvCombineRGB_type TextureEnvCombineRGB_4
        {
            // The getter has no side effects: it neither caches nor normalizes the value, so two
            // reads with no write in between return the same member.
            get { return (TextureEnvCombineRGB_type)m_TextureEnvCombineRGB_4.m_data; }

            // Writing the value that m_data already holds is harmless, because the setter does not
            // compare the old and new values.
            set { m_TextureEnvCombineRGB_4.m_data = (uint)value; }
        }

        [Category("TextureUnit05")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvCombineRGB_type TextureEnvCombineRGB_5
        {
            get { return (TextureEnvCombineRGB_type)m_TextureEnvCombineRGB_5.m_data; }

            set { m_TextureEnvCombineRGB_5.m_data = (uint)value; }
        }

        /// <summary>
        /// A property grid normally shows an enum value by its member name, and falls back to the
        /// number when no member matches the stored value.
        /// </summary>
        [ReadOnly(true)]
        [Category("TextureUnit06")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvCombineRGB_type TextureEnvCombineRGB_6
        {
            get { return (TextureEnvCombineRGB_type)m_TextureEnvCombineRGB_6.m_data; }

            set { m_TextureEnvCombineRGB_6.m_data = (uint)value; }
        }

        [ReadOnly(true)]
        [Category("TextureUnit07")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvCombineRGB_type TextureEnvCombineRGB_7
        {
            // If m_data holds 0, this getter returns the enum's zero value, whether or not the
            // enum names a member for it.
            get { return (TextureEnvCombineRGB_type)m_TextureEnvCombineRGB_7.m_data; }

            set { m_TextureEnvCombineRGB_7.m_data = (uint)value; }
        }

        [Category("TextureUnit08")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvCombineRGB_type TextureEnvCombineRGB_8
        {
            get { return (TextureEnvCombineRGB_type)m_TextureEnvCombineRGB_8.m_data; }

            // The explicit uint cast lets this setter accept any value of the enum type. In the
            // default unchecked context, an enum value outside the uint range wraps instead of
            // throwing.
            set { m_TextureEnvCombineRGB_8.m_data = (uint)value; }
        }

        [Category("TextureUnit09")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvCombineRGB_type TextureEnvCombineRGB_9
        {
            get { return (TextureEnvCombineRGB_type)m_TextureEnvCombineRGB_9.m_data; }

            set { m_TextureEnvCombineRGB_9.m_data = (uint)value; }
        }

        /// <summary>
        /// From unit 10 on the number needs no padding, and TextureUnit10 still sorts after
        /// TextureUnit09 because both use the two-digit form.
        /// </summary>
        [Category("TextureUnit10")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvCombineRGB_type TextureEnvCombineRGB_10
        {
            get { return (TextureEnvCombineRGB_type)m_TextureEnvCombineRGB_10.m_data; }

            set { m_TextureEnvCombineRGB_10.m_data = (uint)value; }
        }

        [ReadOnly(true)]
        [Category("TextureUnit11")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvCombineRGB_type TextureEnvCombineRGB_11
        {
            // Reading this property touches only unit 11's RGB combine field and leaves every
            // other accessor's field alone.
            get { return (TextureEnvCombineRGB_type)m_TextureEnvCombineRGB_11.m_data; }

            set { m_TextureEnvCombineRGB_11.m_data = (uint)value; }
        }

        [ReadOnly(true)]
        [Category("TextureUnit12")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvCombineRGB_type TextureEnvCombineRGB_12
        {
            get { return (TextureEnvCombineRGB_type)m_TextureEnvCombineRGB_12.m_data; }

            set { m_TextureEnvCombineRGB_12.m_data = (uint)value; }
        }

        [Category("TextureUnit13")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvCombineRGB_type TextureEnvCombineRGB_13
        {
            get { return (TextureEnvCombineRGB_type)m_TextureEnvCombineRGB_13.m_data; }

            // The setter and getter share one backing field, so the next read returns the value
            // written here unless the field's m_data is changed elsewhere in the class in between.
            set { m_TextureEnvCombineRGB_13.m_data = (uint)value; }
        }

        [Category("TextureUnit14")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvCombineRGB_type TextureEnvCombineRGB_14
        {
            get { return (TextureEnvCombineRGB_type)m_TextureEnvCombineRGB_14.m_data; }

            set { m_TextureEnvCombineRGB_14.m_data = (uint)value; }
        }

        [Category("TextureUnit15")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvCombineRGB_type TextureEnvCombineRGB_15
        {
            get { return (TextureEnvCombineRGB_type)m_TextureEnvCombineRGB_15.m_data; }

            set { m_TextureEnvCombineRGB_15.m_data = (uint)value; }
        }

        /// <summary>
        /// Units 16 and above follow the same accessor shape. The class has no indexed access, so
        /// code that walks every unit must name each property or use reflection.
        /// </summary>
        [ReadOnly(true)]
        [Category("TextureUnit16")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvCombineRGB_type TextureEnvCombineRGB_16
        {
            get { return (TextureEnvCombineRGB_type)m_TextureEnvCombineRGB_16.m_data; }

            set { m_TextureEnvCombineRGB_16.m_data = (uint)value; }
        }

        [Category("TextureUnit17")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvCombineRGB_type TextureEnvCombineRGB_17
        {
            get { return (TextureEnvCombineRGB_type)m_TextureEnvCombineRGB_17.m_data; }

            set { m_TextureEnvCombineRGB_17.m_data = (uint)value; }
        }

        [Category("TextureUnit18")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvCombineRGB_type TextureEnvCombineRGB_18
        {
            // Reflection-based tools see these as ordinary public properties of
            // GLTexture_State_1_x, and can read the three attributes through TypeDescriptor.
            get { return (TextureEnvCombineRGB_type)m_TextureEnvCombineRGB_18.m_data; }

            set { m_TextureEnvCombineRGB_18.m_data = (uint)value; }
        }

        [ReadOnly(true)]
        [Category("TextureUnit19")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvCombineRGB_type TextureEnvCombineRGB_19
        {
            get { return (TextureEnvCombineRGB_type)m_TextureEnvCombineRGB_19.m_data; }

            set { m_TextureEnvCombineRGB_19.m_data = (uint)value; }
        }

        [ReadOnly(true)]
        [Category("TextureUnit20")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvCombineRGB_type TextureEnvCombineRGB_20
        {
            get { return (TextureEnvCombineRGB_type)m_TextureEnvCombineRGB_20.m_data; }

            // The setter only stores the value for unit 20; it does not check whether the unit or
            // the chosen combine function is valid.
            set { m_TextureEnvCombineRGB_20.m_data = (uint)value; }
        }

        [ReadOnly(true)]
        [Category("TextureUnit21")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvCombineRGB_type TextureEnvCombineRGB_21
        {
            get { return (TextureEnvCombineRGB_type)m_TextureEnvCombineRGB_21.m_data; }

            set { m_TextureEnvCombineRGB_21.m_data = (uint)value; }
        }

        [ReadOnly(true)]
        [Category("TextureUnit22")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvCombineRGB_type TextureEnvCombineRGB_22
        {
            get { return (TextureEnvCombineRGB_type)m_TextureEnvCombineRGB_22.m_data; }

            set { m_TextureEnvCombineRGB_22.m_data = (uint)value; }
        }

        [Category("TextureUnit23")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvCombineRGB_type TextureEnvCombineRGB_23
        {
            get { return (TextureEnvCombineRGB_type)m_TextureEnvCombineRGB_23.m_data; }

            set { m_TextureEnvCombineRGB_23.m_data = (uint)value; }
        }

        /// <summary>
        /// The Description text is data for tools. It has no effect at run time on what this
        /// accessor returns or stores.
        /// </summary>
        [ReadOnly(true)]
        [Category("TextureUnit24")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvCombineRGB_type TextureEnvCombineRGB_24
        {
            get { return (TextureEnvCombineRGB_type)m_TextureEnvCombineRGB_24.m_data; }

            set { m_TextureEnvCombineRGB_24.m_data = (uint)value; }
        }

        [Category("TextureUnit25")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvCombineRGB_type TextureEnvCombineRGB_25
        {
            get { return (TextureEnvCombineRGB_type)m_TextureEnvCombineRGB_25.m_data; }

            set { m_TextureEnvCombineRGB_25.m_data = (uint)value; }
        }

        [Category("TextureUnit26")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvCombineRGB_type TextureEnvCombineRGB_26
        {
            get { return (TextureEnvCombineRGB_type)m_TextureEnvCombineRGB_26.m_data; }

            set { m_TextureEnvCombineRGB_26.m_data = (uint)value; }
        }

        [Category("TextureUnit27")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvCombineRGB_type TextureEnvCombineRGB_27
        {
            get { return (TextureEnvCombineRGB_type)m_TextureEnvCombineRGB_27.m_data; }

            // Every getter and setter writes out its own cast. If the type of m_data changes, the
            // casts in both accessors of every unit need updating.
            set { m_TextureEnvCombineRGB_27.m_data = (uint)value; }
        }

        [ReadOnly(true)]
        [Category("TextureUnit28")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvCombineRGB_type TextureEnvCombineRGB_28
        {
            get { return (TextureEnvCombineRGB_type)m_TextureEnvCombineRGB_28.m_data; }

            set { m_TextureEnvCombineRGB_28.m_data = (uint)value; }
        }

        [Category("TextureUnit29")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvCombineRGB_type TextureEnvCombineRGB_29
        {
            get { return (TextureEnvCombineRGB_type)m_TextureEnvCombineRGB_29.m_data; }

            set { m_TextureEnvCombineRGB_29.m_data = (uint)value; }
        }

        [Category("TextureUnit30")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvCombineRGB_type TextureEnvCombineRGB_30
        {
            get { return (TextureEnvCombineRGB_type)m_TextureEnvCombineRGB_30.m_data; }

            set { m_TextureEnvCombineRGB_30.m_data = (uint)value; }
        }

        /// <summary>
        /// Unit 31 is the last RGB combine accessor. It shares its category with TextureEnvColor_31
        /// above, so a grid shows that unit's constant color next to its combine function.
        /// </summary>
        [ReadOnly(true)]
        [Category("TextureUnit31")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvCombineRGB_type TextureEnvCombineRGB_31
        {
            get { return (TextureEnvCombineRGB_type)m_TextureEnvCombineRGB_31.m_data; }

            // Like the other setters, this one stores the uint as given; it does not touch
            // TextureEnvColor_31, even though both share a category.
            set { m_TextureEnvCombineRGB_31.m_data = (uint)value; }
        }

        /// <summary>
        /// The alpha combine accessors start here at unit 0 and reuse the unit categories, so each
        /// appears in a grid under the same heading as that unit's RGB combine accessor.
        /// </summary>
        [ReadOnly(true)]
        [Category("TextureUnit00")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvCombineAlpha_type TextureEnvCombineAlpha_0
        {
            // Casts to TextureEnvCombineAlpha_type, an enum separate from the RGB one. In glTexEnv
            // terms, the alpha combine parameter selects the function for the alpha channel
            // independently of color.
            get { return (TextureEnvCombineAlpha_type)m_TextureEnvCombineAlpha_0.m_data; }

            // RGB and alpha use distinct enum types, so assigning a TextureEnvCombineRGB_type here
            // needs an explicit cast, even though both end up as a plain uint in m_data.
            set { m_TextureEnvCombineAlpha_0.m_data = (uint)value; }
        }

        [Category("TextureUnit01")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvCombineAlpha_type TextureEnvCombineAlpha_1
        {
            get { return (TextureEnvCombineAlpha_type)m_TextureEnvCombineAlpha_1.m_data; }

            set { m_TextureEnvCombineAlpha_1.m_data = (uint)value; }
        }

        [ReadOnly(true)]
        [Category("TextureUnit02")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvCombineAlpha_type TextureEnvCombineAlpha_2
        {
            get { return (TextureEnvCombineAlpha_type)m_TextureEnvCombineAlpha_2.m_data; }

            // The alpha and RGB values for a unit are stored in separate fields, so setting one
            // leaves the other as it was.
            set { m_TextureEnvCombineAlpha_2.m_data = (uint)value; }
        }

        [Category("TextureUnit03")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvCombineAlpha_type TextureEnvCombineAlpha_3
        {
            get { return (TextureEnvCombineAlpha_type)m_TextureEnvCombineAlpha_3.m_data; }

            set { m_TextureEnvCombineAlpha_3.m_data = (uint)value; }
        }

        [Category("TextureUnit04")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvCombineAlpha_type TextureEnvCombineAlpha_4
        {
            get { return (TextureEnvCombineAlpha_type)m_TextureEnvCombineAlpha_4.m_data; }

            set { m_TextureEnvCombineAlpha_4.m_data = (uint)value; }
        }

        [Category("TextureUnit05")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvCombineAlpha_type TextureEnvCombineAlpha_5
        {
            get { return (TextureEnvCombineAlpha_type)m_TextureEnvCombineAlpha_5.m_data; }

            set { m_TextureEnvCombineAlpha_5.m_data = (uint)value; }
        }

        /// <summary>
        /// A stored number that is a valid RGB member but not an alpha member still comes back from
        /// this getter, as an unnamed TextureEnvCombineAlpha_type value.
        /// </summary>
        [ReadOnly(true)]
        [Category("TextureUnit06")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvCombineAlpha_type TextureEnvCombineAlpha_6
        {
            get { return (TextureEnvCombineAlpha_type)m_TextureEnvCombineAlpha_6.m_data; }

            set { m_TextureEnvCombineAlpha_6.m_data = (uint)value; }
        }

        [ReadOnly(true)]
        [Category("TextureUnit07")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvCombineAlpha_type TextureEnvCombineAlpha_7
        {
            get { return (TextureEnvCombineAlpha_type)m_TextureEnvCombineAlpha_7.m_data; }

            set { m_TextureEnvCombineAlpha_7.m_data = (uint)value; }
        }

        [ReadOnly(true)]
        [Category("TextureUnit08")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvCombineAlpha_type TextureEnvCombineAlpha_8
        {
            // The cast back from m_data happens on every read, so the result always reflects the
            // field's current number rather than an earlier snapshot.
            get { return (TextureEnvCombineAlpha_type)m_TextureEnvCombineAlpha_8.m_data; }

            set { m_TextureEnvCombineAlpha_8.m_data = (uint)value; }
        }

        [Category("TextureUnit09")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvCombineAlpha_type TextureEnvCombineAlpha_9
        {
            get { return (TextureEnvCombineAlpha_type)m_TextureEnvCombineAlpha_9.m_data; }

            set { m_TextureEnvCombineAlpha_9.m_data = (uint)value; }
        }

        [Category("TextureUnit10")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvCombineAlpha_type TextureEnvCombineAlpha_10
        {
            get { return (TextureEnvCombineAlpha_type)m_TextureEnvCombineAlpha_10.m_data; }

            set { m_TextureEnvCombineAlpha_10.m_data = (uint)value; }
        }

        [Category("TextureUnit11")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvCombineAlpha_type TextureEnvCombineAlpha_11
        {
            get { return (TextureEnvCombineAlpha_type)m_TextureEnvCombineAlpha_11.m_data; }

            // Writing here changes nothing in a graphics context; the value is only held in this
            // object's state.
            set { m_TextureEnvCombineAlpha_11.m_data = (uint)value; }
        }

        [Category("TextureUnit12")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvCombineAlpha_type TextureEnvCombineAlpha_12
        {
            get { return (TextureEnvCombineAlpha_type)m_TextureEnvCombineAlpha_12.m_data; }

            set { m_TextureEnvCombineAlpha_12.m_data = (uint)value; }
        }

        [Category("TextureUnit13")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvCombineAlpha_type TextureEnvCombineAlpha_13
        {
            get { return (TextureEnvCombineAlpha_type)m_TextureEnvCombineAlpha_13.m_data; }

            set { m_TextureEnvCombineAlpha_13.m_data = (uint)value; }
        }

        [Category("TextureUnit14")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvCombineAlpha_type TextureEnvCombineAlpha_14
        {
            get { return (TextureEnvCombineAlpha_type)m_TextureEnvCombineAlpha_14.m_data; }

            set { m_TextureEnvCombineAlpha_14.m_data = (uint)value; }
        }

        /// <summary>
        /// Unit 15's alpha accessor is kept in the TextureUnit15 category along with its RGB
        /// accessor, so sorting by category keeps each unit's settings together.
        /// </summary>
        [Category("TextureUnit15")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvCombineAlpha_type TextureEnvCombineAlpha_15
        {
            get { return (TextureEnvCombineAlpha_type)m_TextureEnvCombineAlpha_15.m_data; }

            set { m_TextureEnvCombineAlpha_15.m_data = (uint)value; }
        }

        [ReadOnly(true)]
        [Category("TextureUnit16")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvCombineAlpha_type TextureEnvCombineAlpha_16
        {
            get { return (TextureEnvCombineAlpha_type)m_TextureEnvCombineAlpha_16.m_data; }

            set { m_TextureEnvCombineAlpha_16.m_data = (uint)value; }
        }

        [ReadOnly(true)]
        [Category("TextureUnit17")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvCombineAlpha_type TextureEnvCombineAlpha_17
        {
            // The getter returns only what m_data holds, so a value set through this accessor is
            // what any later read of the field will see.
            get { return (TextureEnvCombineAlpha_type)m_TextureEnvCombineAlpha_17.m_data; }

            set { m_TextureEnvCombineAlpha_17.m_data = (uint)value; }
        }

        [Category("TextureUnit18")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvCombineAlpha_type TextureEnvCombineAlpha_18
        {
            get { return (TextureEnvCombineAlpha_type)m_TextureEnvCombineAlpha_18.m_data; }

            set { m_TextureEnvCombineAlpha_18.m_data = (uint)value; }
        }

        [ReadOnly(true)]
        [Category("TextureUnit19")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvCombineAlpha_type TextureEnvCombineAlpha_19
        {
            // Unit 19 is the last alpha combine accessor in this part of the class. It uses the
            // same cast on read as the accessors above.
            get { return (TextureEnvCombineAlpha_type)m_TextureEnvCombineAlpha_19.m_data; }

            // Like every combine setter here, it converts to uint and stores the result; an
            // unnamed enum value is stored unchanged.
            set { m_TextureEnvCombineAlpha_19.m_data = (uint)value; }
        }

        #endregion
    }
}
