/*
 * Exposes texture-environment source selections for each texture unit as typed properties on the
 * texture state, each one a thin view over a slot's m_data. A getter casts the stored uint to the
 * property's enum type, and a setter casts the enum back to uint. The slot fields therefore hold
 * the actual state, and the properties add no storage, caching or checks of their own. Category
 * attributes group the properties by texture unit, from TextureUnit00 to TextureUnit31, so a
 * property grid shows the settings of one unit together. ReadOnly(true) marks them as not editable
 * there.
 */
using System.ComponentModel;
using System.Drawing.Design;


namespace Database.Liaisons.OpenGL.Structures
{
    public partial class GLTexture_State_1_x: StateComponent
    {
        /// <summary>
        /// The unit number in the category name has two digits so that, listed in name order,
        /// TextureUnit09 comes before TextureUnit10. An unpadded TextureUnit9 would sort after
        /// TextureUnit10. The property name TextureEnvSrc2RGB_28 is not padded, so the category
        /// number and the name suffix have to be kept in step by hand.
        /// </summary>
        [Category("TextureUnit28")]
        [ReadOnly(true),
        Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvSrc2RGB_type TextureEnvSrc2RGB_28
        {
            // The cast from uint to TextureEnvSrc2RGB_type is not range-checked. A slot holding a
            // number with no named enum member still reads back as that bare number instead of
            // throwing.
            get { return (TextureEnvSrc2RGB_type)m_TextureEnvSrc2RGB_28.m_data; }
            // The value is written straight into the slot with no range check here. ReadOnly(true)
            // only blocks editing in a property grid, so code can still assign through this public
            // setter.
            set { m_TextureEnvSrc2RGB_28.m_data = (uint)value; }
        }


        /// <summary>
        /// Repeats the unit 28 block with a new category, property name and backing slot. When this
        /// block is copied, all three must change together, or the value is stored in one unit's
        /// slot but shown under another unit's heading.
        /// </summary>
        [Category("TextureUnit29")]
        [ReadOnly(true),
        Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvSrc2RGB_type TextureEnvSrc2RGB_29
        {
            // Reads only m_TextureEnvSrc2RGB_29, and the setter below writes only that slot. A
            // write to TextureEnvSrc2RGB_29 followed by a read therefore returns the same enum
            // value, unless something else changes the slot in between.
            get { return (TextureEnvSrc2RGB_type)m_TextureEnvSrc2RGB_29.m_data; }
            // (uint)value keeps the enum's numeric value unchanged, so any other code reading
            // m_data sees the same number that the enum member carries.
            set { m_TextureEnvSrc2RGB_29.m_data = (uint)value; }
        }


        /// <summary>
        /// Same pattern for unit 30. Only the category string decides which grid group the property
        /// appears in; the _30 suffix in the name plays no part in grouping.
        /// </summary>
        [Category("TextureUnit30")]
        [ReadOnly(true),
        Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvSrc2RGB_type TextureEnvSrc2RGB_30
        {
            // The getter has no side effects, so a property grid may call it repeatedly while
            // refreshing without altering the stored state.
            get { return (TextureEnvSrc2RGB_type)m_TextureEnvSrc2RGB_30.m_data; }
            set { m_TextureEnvSrc2RGB_30.m_data = (uint)value; }
        }


        /// <summary>
        /// Unit 31 is the highest unit number used by the categories here, which run from
        /// TextureUnit00 to TextureUnit31.
        /// </summary>
        [Category("TextureUnit31")]
        [ReadOnly(true),
        Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvSrc2RGB_type TextureEnvSrc2RGB_31
        {
            // Same unchecked cast as the other units. A stored value outside
            // TextureEnvSrc2RGB_type's named members shows up as a number rather than a name.
            get { return (TextureEnvSrc2RGB_type)m_TextureEnvSrc2RGB_31.m_data; }
            set { m_TextureEnvSrc2RGB_31.m_data = (uint)value; }
        }


        /// <summary>
        /// The source-0 alpha selections start again at unit 0. Category TextureUnit00 places this
        /// property in the same grid group as every other property tagged TextureUnit00, not in a
        /// separate alpha section.
        /// </summary>
        [Category("TextureUnit00")]
        [ReadOnly(true),
        Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvSrc0Alpha_type TextureEnvSrc0Alpha_0
        {
            // Casts to TextureEnvSrc0Alpha_type rather than the RGB type. The two enum types are
            // distinct, so a value of one cannot be assigned to the other without an explicit
            // cast, even if the numbers match.
            get { return (TextureEnvSrc0Alpha_type)m_TextureEnvSrc0Alpha_0.m_data; }
            // Stores the alpha source into its own slot for unit 0. Writing it leaves the RGB
            // source slots untouched, because each property owns exactly one field.
            set { m_TextureEnvSrc0Alpha_0.m_data = (uint)value; }
        }


        /// <summary>
        /// Unit 1 follows the same pattern. The category number, name suffix and slot suffix all
        /// carry the same unit index.
        /// </summary>
        [Category("TextureUnit01")]
        [ReadOnly(true),
        Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvSrc0Alpha_type TextureEnvSrc0Alpha_1
        {
            get { return (TextureEnvSrc0Alpha_type)m_TextureEnvSrc0Alpha_1.m_data; }
            set { m_TextureEnvSrc0Alpha_1.m_data = (uint)value; }
        }


        /// <summary>
        /// Attribute values are compile-time constants, so unit grouping is fixed per property and
        /// cannot be changed while the program runs.
        /// </summary>
        [Category("TextureUnit02")]
        [ReadOnly(true),
        Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvSrc0Alpha_type TextureEnvSrc0Alpha_2
        {
            get { return (TextureEnvSrc0Alpha_type)m_TextureEnvSrc0Alpha_2.m_data; }
            set { m_TextureEnvSrc0Alpha_2.m_data = (uint)value; }
        }


        [Category("TextureUnit03")]
        [ReadOnly(true),
        Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvSrc0Alpha_type TextureEnvSrc0Alpha_3
        {
            // Reads whatever m_data currently holds. Before anything has set the slot, the result
            // is the enum value matching the slot's initial number.
            get { return (TextureEnvSrc0Alpha_type)m_TextureEnvSrc0Alpha_3.m_data; }
            set { m_TextureEnvSrc0Alpha_3.m_data = (uint)value; }
        }


        [Category("TextureUnit04")]
        [ReadOnly(true),
        Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvSrc0Alpha_type TextureEnvSrc0Alpha_4
        {
            get { return (TextureEnvSrc0Alpha_type)m_TextureEnvSrc0Alpha_4.m_data; }
            // No notification is raised by this setter. Code that shows the value elsewhere has to
            // re-read the property to see a change.
            set { m_TextureEnvSrc0Alpha_4.m_data = (uint)value; }
        }


        [Category("TextureUnit05")]
        [ReadOnly(true),
        Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvSrc0Alpha_type TextureEnvSrc0Alpha_5
        {
            get { return (TextureEnvSrc0Alpha_type)m_TextureEnvSrc0Alpha_5.m_data; }
            set { m_TextureEnvSrc0Alpha_5.m_data = (uint)value; }
        }


        [Category("TextureUnit06")]
        [ReadOnly(true),
        Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvSrc0Alpha_type TextureEnvSrc0Alpha_6
        {
            get { return (TextureEnvSrc0Alpha_type)m_TextureEnvSrc0Alpha_6.m_data; }
            set { m_TextureEnvSrc0Alpha_6.m_data = (uint)value; }
        }


        /// <summary>
        /// Unit 7 ends the run of blocks whose attributes list Category before ReadOnly.
        /// </summary>
        [Category("TextureUnit07")]
        [ReadOnly(true),
        Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvSrc0Alpha_type TextureEnvSrc0Alpha_7
        {
            get { return (TextureEnvSrc0Alpha_type)m_TextureEnvSrc0Alpha_7.m_data; }
            set { m_TextureEnvSrc0Alpha_7.m_data = (uint)value; }
        }


        /// <summary>
        /// From here the attribute list puts ReadOnly before Category. The order inside an
        /// attribute list has no effect, so these blocks behave exactly like the earlier ones.
        /// </summary>
        [ReadOnly(true),
        Category("TextureUnit08"),
        Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvSrc0Alpha_type TextureEnvSrc0Alpha_8
        {
            // Unit 8 reads m_TextureEnvSrc0Alpha_8 through the same unchecked cast. An
            // out-of-range number passes through rather than failing.
            get { return (TextureEnvSrc0Alpha_type)m_TextureEnvSrc0Alpha_8.m_data; }
            set { m_TextureEnvSrc0Alpha_8.m_data = (uint)value; }
        }


        [ReadOnly(true),
        Category("TextureUnit09"),
        Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvSrc0Alpha_type TextureEnvSrc0Alpha_9
        {
            get { return (TextureEnvSrc0Alpha_type)m_TextureEnvSrc0Alpha_9.m_data; }
            set { m_TextureEnvSrc0Alpha_9.m_data = (uint)value; }
        }


        /// <summary>
        /// Unit 10 is the first unit whose category number needs both digits. The padding on units
        /// 00 to 09 keeps this one sorting after them.
        /// </summary>
        [ReadOnly(true),
        Category("TextureUnit10"),
        Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvSrc0Alpha_type TextureEnvSrc0Alpha_10
        {
            get { return (TextureEnvSrc0Alpha_type)m_TextureEnvSrc0Alpha_10.m_data; }
            set { m_TextureEnvSrc0Alpha_10.m_data = (uint)value; }
        }


        [ReadOnly(true),
        Category("TextureUnit11"),
        Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvSrc0Alpha_type TextureEnvSrc0Alpha_11
        {
            get { return (TextureEnvSrc0Alpha_type)m_TextureEnvSrc0Alpha_11.m_data; }
            // The conversion back to uint keeps the enum's numeric value. For example, an enum
            // member numbered 2 is stored as 2 and reads back as the same member.
            set { m_TextureEnvSrc0Alpha_11.m_data = (uint)value; }
        }


        [ReadOnly(true),
        Category("TextureUnit12"),
        Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvSrc0Alpha_type TextureEnvSrc0Alpha_12
        {
            get { return (TextureEnvSrc0Alpha_type)m_TextureEnvSrc0Alpha_12.m_data; }
            set { m_TextureEnvSrc0Alpha_12.m_data = (uint)value; }
        }


        [ReadOnly(true),
        Category("TextureUnit13"),
        Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvSrc0Alpha_type TextureEnvSrc0Alpha_13
        {
            get { return (TextureEnvSrc0Alpha_type)m_TextureEnvSrc0Alpha_13.m_data; }
            set { m_TextureEnvSrc0Alpha_13.m_data = (uint)value; }
        }


        /// <summary>
        /// Like every block here, unit 14 exposes a single value. Adding another setting for a unit
        /// needs its own property with the matching category string.
        /// </summary>
        [ReadOnly(true),
        Category("TextureUnit14"),
        Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvSrc0Alpha_type TextureEnvSrc0Alpha_14
        {
            get { return (TextureEnvSrc0Alpha_type)m_TextureEnvSrc0Alpha_14.m_data; }
            set { m_TextureEnvSrc0Alpha_14.m_data = (uint)value; }
        }


        [ReadOnly(true),
        Category("TextureUnit15"),
        Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvSrc0Alpha_type TextureEnvSrc0Alpha_15
        {
            get { return (TextureEnvSrc0Alpha_type)m_TextureEnvSrc0Alpha_15.m_data; }
            set { m_TextureEnvSrc0Alpha_15.m_data = (uint)value; }
        }


        [ReadOnly(true),
        Category("TextureUnit16"),
        Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvSrc0Alpha_type TextureEnvSrc0Alpha_16
        {
            get { return (TextureEnvSrc0Alpha_type)m_TextureEnvSrc0Alpha_16.m_data; }
            // Like the others, this setter does no range check before storing into
            // m_TextureEnvSrc0Alpha_16.
            set { m_TextureEnvSrc0Alpha_16.m_data = (uint)value; }
        }


        [ReadOnly(true),
        Category("TextureUnit17"),
        Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvSrc0Alpha_type TextureEnvSrc0Alpha_17
        {
            get { return (TextureEnvSrc0Alpha_type)m_TextureEnvSrc0Alpha_17.m_data; }
            set { m_TextureEnvSrc0Alpha_17.m_data = (uint)value; }
        }


        [ReadOnly(true),
        Category("TextureUnit18"),
        Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvSrc0Alpha_type TextureEnvSrc0Alpha_18
        {
            get { return (TextureEnvSrc0Alpha_type)m_TextureEnvSrc0Alpha_18.m_data; }
            set { m_TextureEnvSrc0Alpha_18.m_data = (uint)value; }
        }


        [ReadOnly(true),
        Category("TextureUnit19"),
        Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvSrc0Alpha_type TextureEnvSrc0Alpha_19
        {
            get { return (TextureEnvSrc0Alpha_type)m_TextureEnvSrc0Alpha_19.m_data; }
            set { m_TextureEnvSrc0Alpha_19.m_data = (uint)value; }
        }


        /// <summary>
        /// Units 20 to 27 repeat the pattern. Each property maps to the slot with the same suffix,
        /// for example TextureEnvSrc0Alpha_20 to m_TextureEnvSrc0Alpha_20.
        /// </summary>
        [ReadOnly(true),
        Category("TextureUnit20"),
        Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvSrc0Alpha_type TextureEnvSrc0Alpha_20
        {
            get { return (TextureEnvSrc0Alpha_type)m_TextureEnvSrc0Alpha_20.m_data; }
            set { m_TextureEnvSrc0Alpha_20.m_data = (uint)value; }
        }


        [ReadOnly(true),
        Category("TextureUnit21"),
        Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvSrc0Alpha_type TextureEnvSrc0Alpha_21
        {
            get { return (TextureEnvSrc0Alpha_type)m_TextureEnvSrc0Alpha_21.m_data; }
            set { m_TextureEnvSrc0Alpha_21.m_data = (uint)value; }
        }


        [ReadOnly(true),
        Category("TextureUnit22"),
        Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvSrc0Alpha_type TextureEnvSrc0Alpha_22
        {
            get { return (TextureEnvSrc0Alpha_type)m_TextureEnvSrc0Alpha_22.m_data; }
            set { m_TextureEnvSrc0Alpha_22.m_data = (uint)value; }
        }


        [ReadOnly(true),
        Category("TextureUnit23"),
        Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvSrc0Alpha_type TextureEnvSrc0Alpha_23
        {
            // Reading does not touch neighbouring units' slots, so the properties can be read in
            // any order.
            get { return (TextureEnvSrc0Alpha_type)m_TextureEnvSrc0Alpha_23.m_data; }
            set { m_TextureEnvSrc0Alpha_23.m_data = (uint)value; }
        }


        [ReadOnly(true),
        Category("TextureUnit24"),
        Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvSrc0Alpha_type TextureEnvSrc0Alpha_24
        {
            get { return (TextureEnvSrc0Alpha_type)m_TextureEnvSrc0Alpha_24.m_data; }
            set { m_TextureEnvSrc0Alpha_24.m_data = (uint)value; }
        }


        [ReadOnly(true),
        Category("TextureUnit25"),
        Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvSrc0Alpha_type TextureEnvSrc0Alpha_25
        {
            get { return (TextureEnvSrc0Alpha_type)m_TextureEnvSrc0Alpha_25.m_data; }
            set { m_TextureEnvSrc0Alpha_25.m_data = (uint)value; }
        }


        [ReadOnly(true),
        Category("TextureUnit26"),
        Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvSrc0Alpha_type TextureEnvSrc0Alpha_26
        {
            get { return (TextureEnvSrc0Alpha_type)m_TextureEnvSrc0Alpha_26.m_data; }
            set { m_TextureEnvSrc0Alpha_26.m_data = (uint)value; }
        }


        [ReadOnly(true),
        Category("TextureUnit27"),
        Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvSrc0Alpha_type TextureEnvSrc0Alpha_27
        {
            get { return (TextureEnvSrc0Alpha_type)m_TextureEnvSrc0Alpha_27.m_data; }
            set { m_TextureEnvSrc0Alpha_27.m_data = (uint)value; }
        }


        /// <summary>
        /// Unit 28 now has both a source-2 RGB property and this source-0 alpha property under
        /// TextureUnit28. The grid shows them side by side because their category strings match
        /// exactly.
        /// </summary>
        [ReadOnly(true),
        Category("TextureUnit28"),
        Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvSrc0Alpha_type TextureEnvSrc0Alpha_28
        {
            get { return (TextureEnvSrc0Alpha_type)m_TextureEnvSrc0Alpha_28.m_data; }
            set { m_TextureEnvSrc0Alpha_28.m_data = (uint)value; }
        }


        [ReadOnly(true),
        Category("TextureUnit29"),
        Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvSrc0Alpha_type TextureEnvSrc0Alpha_29
        {
            // A typo in the category string, such as TextureUnit9 instead of TextureUnit29, would
            // open a new grid group rather than raise an error. Only the string decides the group.
            get { return (TextureEnvSrc0Alpha_type)m_TextureEnvSrc0Alpha_29.m_data; }
            set { m_TextureEnvSrc0Alpha_29.m_data = (uint)value; }
        }


        [ReadOnly(true),
        Category("TextureUnit30"),
        Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvSrc0Alpha_type TextureEnvSrc0Alpha_30
        {
            get { return (TextureEnvSrc0Alpha_type)m_TextureEnvSrc0Alpha_30.m_data; }
            set { m_TextureEnvSrc0Alpha_30.m_data = (uint)value; }
        }


        [ReadOnly(true),
        Category("TextureUnit31"),
        Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvSrc0Alpha_type TextureEnvSrc0Alpha_31
        {
            get { return (TextureEnvSrc0Alpha_type)m_TextureEnvSrc0Alpha_31.m_data; }
            // Unit 31 closes the source-0 alpha run. Its category matches the TextureEnvSrc2RGB_31
            // block at the top, so both appear in one group.
            set { m_TextureEnvSrc0Alpha_31.m_data = (uint)value; }
        }

        #region TextureEnvSrc1Alpha
        /// <summary>
        /// The source-1 alpha selections begin again at unit 0 and are gathered in a region. The
        /// region only folds code in an editor and changes nothing when the program runs.
        /// </summary>
        [ReadOnly(true),
        Category("TextureUnit00"),
        Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvSrc1Alpha_type TextureEnvSrc1Alpha_0
        {
            // Casts to TextureEnvSrc1Alpha_type, a third distinct enum type. A source-0 alpha
            // value cannot be assigned here without an explicit cast.
            get { return (TextureEnvSrc1Alpha_type)m_TextureEnvSrc1Alpha_0.m_data; }
            // Writes only m_TextureEnvSrc1Alpha_0. The source-0 alpha value for the same unit
            // stays as it was.
            set { m_TextureEnvSrc1Alpha_0.m_data = (uint)value; }
        }


        [ReadOnly(true),
        Category("TextureUnit01"),
        Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvSrc1Alpha_type TextureEnvSrc1Alpha_1
        {
            get { return (TextureEnvSrc1Alpha_type)m_TextureEnvSrc1Alpha_1.m_data; }
            set { m_TextureEnvSrc1Alpha_1.m_data = (uint)value; }
        }


        [ReadOnly(true),
        Category("TextureUnit02"),
        Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvSrc1Alpha_type TextureEnvSrc1Alpha_2
        {
            get { return (TextureEnvSrc1Alpha_type)m_TextureEnvSrc1Alpha_2.m_data; }
            set { m_TextureEnvSrc1Alpha_2.m_data = (uint)value; }
        }


        [ReadOnly(true),
        Category("TextureUnit03"),
        Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvSrc1Alpha_type TextureEnvSrc1Alpha_3
        {
            get { return (TextureEnvSrc1Alpha_type)m_TextureEnvSrc1Alpha_3.m_data; }
            set { m_TextureEnvSrc1Alpha_3.m_data = (uint)value; }
        }


        /// <summary>
        /// Unit 4 shares the same attributes as the neighbouring units. Only the category number
        /// and the suffixes differ.
        /// </summary>
        [ReadOnly(true),
        Category("TextureUnit04"),
        Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvSrc1Alpha_type TextureEnvSrc1Alpha_4
        {
            get { return (TextureEnvSrc1Alpha_type)m_TextureEnvSrc1Alpha_4.m_data; }
            set { m_TextureEnvSrc1Alpha_4.m_data = (uint)value; }
        }


        [ReadOnly(true),
        Category("TextureUnit05"),
        Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvSrc1Alpha_type TextureEnvSrc1Alpha_5
        {
            get { return (TextureEnvSrc1Alpha_type)m_TextureEnvSrc1Alpha_5.m_data; }
            set { m_TextureEnvSrc1Alpha_5.m_data = (uint)value; }
        }


        [ReadOnly(true),
        Category("TextureUnit06"),
        Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvSrc1Alpha_type TextureEnvSrc1Alpha_6
        {
            get { return (TextureEnvSrc1Alpha_type)m_TextureEnvSrc1Alpha_6.m_data; }
            set { m_TextureEnvSrc1Alpha_6.m_data = (uint)value; }
        }


        [ReadOnly(true),
        Category("TextureUnit07"),
        Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvSrc1Alpha_type TextureEnvSrc1Alpha_7
        {
            get { return (TextureEnvSrc1Alpha_type)m_TextureEnvSrc1Alpha_7.m_data; }
            set { m_TextureEnvSrc1Alpha_7.m_data = (uint)value; }
        }


        [ReadOnly(true),
        Category("TextureUnit08"),
        Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvSrc1Alpha_type TextureEnvSrc1Alpha_8
        {
            // Same unchecked cast. A stored number outside TextureEnvSrc1Alpha_type's members
            // reads back as that number.
            get { return (TextureEnvSrc1Alpha_type)m_TextureEnvSrc1Alpha_8.m_data; }
            set { m_TextureEnvSrc1Alpha_8.m_data = (uint)value; }
        }


        [ReadOnly(true),
        Category("TextureUnit09"),
        Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvSrc1Alpha_type TextureEnvSrc1Alpha_9
        {
            get { return (TextureEnvSrc1Alpha_type)m_TextureEnvSrc1Alpha_9.m_data; }
            set { m_TextureEnvSrc1Alpha_9.m_data = (uint)value; }
        }


        [ReadOnly(true),
        Category("TextureUnit10"),
        Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvSrc1Alpha_type TextureEnvSrc1Alpha_10
        {
            get { return (TextureEnvSrc1Alpha_type)m_TextureEnvSrc1Alpha_10.m_data; }
            set { m_TextureEnvSrc1Alpha_10.m_data = (uint)value; }
        }


        [ReadOnly(true),
        Category("TextureUnit11"),
        Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvSrc1Alpha_type TextureEnvSrc1Alpha_11
        {
            get { return (TextureEnvSrc1Alpha_type)m_TextureEnvSrc1Alpha_11.m_data; }
            set { m_TextureEnvSrc1Alpha_11.m_data = (uint)value; }
        }


        /// <summary>
        /// Unit 12 follows the same slot-naming rule: the property suffix and the field suffix are
        /// the same unit number.
        /// </summary>
        [ReadOnly(true),
        Category("TextureUnit12"),
        Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvSrc1Alpha_type TextureEnvSrc1Alpha_12
        {
            get { return (TextureEnvSrc1Alpha_type)m_TextureEnvSrc1Alpha_12.m_data; }
            set { m_TextureEnvSrc1Alpha_12.m_data = (uint)value; }
        }


        [ReadOnly(true),
        Category("TextureUnit13"),
        Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvSrc1Alpha_type TextureEnvSrc1Alpha_13
        {
            get { return (TextureEnvSrc1Alpha_type)m_TextureEnvSrc1Alpha_13.m_data; }
            set { m_TextureEnvSrc1Alpha_13.m_data = (uint)value; }
        }


        /// <summary>
        /// Unit 14 is the highest unit with a source-1 alpha property in this region. Its category
        /// TextureUnit14 joins the group of the other unit 14 properties.
        /// </summary>
        [ReadOnly(true),
        Category("TextureUnit14"),
        Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvSrc1Alpha_type TextureEnvSrc1Alpha_14
        {
            // Returns the current m_data of unit 14's source-1 alpha slot as
            // TextureEnvSrc1Alpha_type, without a check or any change.
            get { return (TextureEnvSrc1Alpha_type)m_TextureEnvSrc1Alpha_14.m_data; }
            // Stores the enum's numeric value into unit 14's slot. The next read of
            // TextureEnvSrc1Alpha_14 returns it, unless something else writes the slot in between.
            set { m_TextureEnvSrc1Alpha_14.m_data = (uint)value; }
        }

        #endregion
    }
}
