/*
 * Presents captured texture state as typed properties for a property grid: three global settings
 * under the Texture category, then a texture-environment mode for units 0 to 31 and a
 * texture-environment color for units 0 to 30, each in a per-unit category. Each property is a
 * thin view over its own backing field. Enum and bool entries read and write that field's m_data
 * member, with a cast for the enums, while colors pass the glColor field straight through. No
 * state is shared between properties and no call order matters, since each getter only reads one
 * field and each setter only writes one. GetComponentName supplies the group's display label.
 */
using System.ComponentModel;
using System.Drawing.Design;

namespace Database.Liaisons.OpenGL.Structures
{
    public partial class GLTexture_State_1_x:
        Database.Liaisons.StateComponent
    {
        /// <summary>
        /// Returns the fixed label for this state group. The label is a literal, so renaming the
        /// class leaves it unchanged.
        /// </summary>
        public string GetComponentName()
        {
            // Every call returns the same literal, so callers see the text exactly as written,
            // including the spaces and the "1.x" suffix; editing it changes what every caller
            // receives.
            return "Texture State 1.x";
        }

        #region GenerateMipMapHint
        /// <summary>
        /// The three global settings share the "Texture" category, which keeps them apart from the
        /// per-unit groups.
        /// </summary>
        [Category("Texture")]
        [ReadOnly(true)]
        [Description("Indicates the desired quality and performance of automatic mipmap level generation.")]
        public GenerateMipMapHint_type GenerateMipMapHint
        {
            // Casts the raw uint to the hint enum with no validation. A number the enum does not
            // name appears as that number.
            get { return (GenerateMipMapHint_type)m_GenerateMipMapHint.m_data; }
            // Writes the enum's numeric value into the raw slot unchanged. ReadOnly(true) only
            // stops editing in the grid; this setter still works from code.
            set { m_GenerateMipMapHint.m_data = ((uint)value); }
        }
        #endregion

        #region PerspectiveCorrectionHint
        /// <summary>
        /// Same storage pattern as GenerateMipMapHint: a raw uint shown through an enum type.
        /// </summary>
        [Category("Texture")]
        [ReadOnly(true)]
        [Description("Indicates the quality of color and texture coordinate interpolation. If perspective-corrected parameter interpolation is not efficiently supported by the GL implementation, hinting GL_DONT_CARE or GL_FASTEST can result in simple linear interpolation of colors and/or texture coordinates.")]
        public PerspectiveCorrectionHint_type PerspectiveCorrectionHint
        {
            // Unvalidated cast from the stored uint, as with the other hint.
            get { return (PerspectiveCorrectionHint_type)m_PerspectiveCorrectionHint.m_data; }
            // Stores the number of whatever enum value is passed, named or not. For example, a
            // value cast from the number 5 is kept as 5 and read back as that same enum value, so
            // a round trip leaves it unchanged.
            set { m_PerspectiveCorrectionHint.m_data = ((uint)value); }
        }
        #endregion

        #region PointSpritesEnabled
        /// <summary>
        /// Boolean entry kept directly in m_data, so no cast is needed in either direction.
        /// </summary>
        [Category("Texture")]
        [ReadOnly(true)]
        [Description("Enables point sprites.")]
        public bool PointSpritesEnabled
        {
            // Returns the stored flag as is.
            get { return m_PointSpritesEnabled.m_data; }
            // The flag goes in and out unchanged, so PointSpritesEnabled has exactly two states
            // and none of the unnamed-number cases the enum entries can hold.
            set { m_PointSpritesEnabled.m_data = value; }
        }
        #endregion

        #region TextureEnvMode_0
        /// <summary>
        /// Unit numbers in the category names are zero-padded to two digits. The property grid
        /// sorts categories alphabetically, so "TextureUnit02" sorts before "TextureUnit10";
        /// without padding, unit 10 would land between units 1 and 2. Keep the same width if units
        /// are added.
        /// </summary>
        [Category("TextureUnit00")]
        [ReadOnly(true)]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public Database.Liaisons.OpenGL.Structures.GLTexture_State_1_x.TextureEnvMode_type TextureEnvMode_0
        {
            // The stored raw uint is cast straight to the enum with no range check. A value
            // outside the enum's defined members still converts and shows in the grid as a bare
            // number rather than failing.
            get { return (Database.Liaisons.OpenGL.Structures.GLTexture_State_1_x.TextureEnvMode_type)m_TextureEnvMode_0.m_data; }
            // Stores the enum's underlying number back into the raw uint slot. The grid hides this
            // setter because of ReadOnly(true), but code can still call it.
            set { m_TextureEnvMode_0.m_data = ((uint)value); }
        }
        #endregion

        #region TextureEnvMode_1
        /// <summary>
        /// Unit 1 follows the same pattern as unit 0. Each unit's mode and color must carry the
        /// same category string so they group together.
        /// </summary>
        [Category("TextureUnit01")]
        [ReadOnly(true)]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public Database.Liaisons.OpenGL.Structures.GLTexture_State_1_x.TextureEnvMode_type TextureEnvMode_1
        {
            // Reads m_TextureEnvMode_1 only. The field suffix, property suffix and category digits
            // (1, 1 and 01) must agree, or unit 1's heading would show another unit's mode.
            get { return (Database.Liaisons.OpenGL.Structures.GLTexture_State_1_x.TextureEnvMode_type)m_TextureEnvMode_1.m_data; }
            // Writes unit 1's field alone; setting TextureEnvMode_1 leaves TextureEnvMode_0 and
            // TextureEnvMode_2 as they were.
            set { m_TextureEnvMode_1.m_data = ((uint)value); }
        }
        #endregion

        #region TextureEnvMode_2
        /// <summary>
        /// With the grid's default categorized, alphabetical sort, TextureEnvColor_2 lists above
        /// TextureEnvMode_2 inside the TextureUnit02 group, whatever their order in the source.
        /// </summary>
        [Category("TextureUnit02")]
        [ReadOnly(true)]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public Database.Liaisons.OpenGL.Structures.GLTexture_State_1_x.TextureEnvMode_type TextureEnvMode_2
        {
            // The getter has no side effects, so repeated reads return the same enum value until
            // m_TextureEnvMode_2.m_data is written again.
            get { return (Database.Liaisons.OpenGL.Structures.GLTexture_State_1_x.TextureEnvMode_type)m_TextureEnvMode_2.m_data; }
            // The (uint) cast takes the enum's underlying number directly; no lookup or validation
            // runs between the value passed in and the stored field.
            set { m_TextureEnvMode_2.m_data = ((uint)value); }
        }
        #endregion

        #region TextureEnvMode_3
        /// <summary>
        /// Padding changes the string only for units 00 to 09; from unit 10 up the two-digit name
        /// is the natural one, so the format is uniform across all 32 modes.
        /// </summary>
        [Category("TextureUnit03")]
        [ReadOnly(true)]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public Database.Liaisons.OpenGL.Structures.GLTexture_State_1_x.TextureEnvMode_type TextureEnvMode_3
        {
            // The long type name is the nested TextureEnvMode_type of this same class; inside the
            // class the short name refers to the same enum, so the qualification changes nothing
            // at run time.
            get { return (Database.Liaisons.OpenGL.Structures.GLTexture_State_1_x.TextureEnvMode_type)m_TextureEnvMode_3.m_data; }
            // Unit 3's value lands in m_TextureEnvMode_3 only. A block copied from another unit
            // that kept that unit's field name would still compile and would store into the wrong
            // unit.
            set { m_TextureEnvMode_3.m_data = ((uint)value); }
        }
        #endregion

        #region TextureEnvMode_4
        /// <summary>
        /// A misspelled category such as "TextureUnit4" would open a separate group. Its twelfth
        /// character, 4, is greater than the 3 in "TextureUnit31", so that group would sort after
        /// unit 31, far from unit 04.
        /// </summary>
        [Category("TextureUnit04")]
        [ReadOnly(true)]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public Database.Liaisons.OpenGL.Structures.GLTexture_State_1_x.TextureEnvMode_type TextureEnvMode_4
        {
            // With no DisplayName attribute the grid shows the property name itself, so renaming
            // TextureEnvMode_4 changes the label users see.
            get { return (Database.Liaisons.OpenGL.Structures.GLTexture_State_1_x.TextureEnvMode_type)m_TextureEnvMode_4.m_data; }
            // Stores unit 4's mode as its number; reading back through the getter returns the same
            // enum value.
            set { m_TextureEnvMode_4.m_data = ((uint)value); }
        }
        #endregion

        #region TextureEnvMode_5
        /// <summary>
        /// The Description text is the same for every per-unit entry, so the grid's help pane shows
        /// identical text for all units; units are told apart only by category and name suffix.
        /// </summary>
        [Category("TextureUnit05")]
        [ReadOnly(true)]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public Database.Liaisons.OpenGL.Structures.GLTexture_State_1_x.TextureEnvMode_type TextureEnvMode_5
        {
            // Because the getter never checks the number, code that must tell a named mode from a
            // stray value has to test the result itself, for instance with Enum.IsDefined.
            get { return (Database.Liaisons.OpenGL.Structures.GLTexture_State_1_x.TextureEnvMode_type)m_TextureEnvMode_5.m_data; }
            set { m_TextureEnvMode_5.m_data = ((uint)value); }
        }
        #endregion

        #region TextureEnvMode_6
        /// <summary>
        /// Unit 06 groups every property whose category is exactly "TextureUnit06", including
        /// TextureEnvColor_6 and the Src0Alpha and Src1Alpha entries for unit 6.
        /// </summary>
        [Category("TextureUnit06")]
        [ReadOnly(true)]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public Database.Liaisons.OpenGL.Structures.GLTexture_State_1_x.TextureEnvMode_type TextureEnvMode_6
        {
            get { return (Database.Liaisons.OpenGL.Structures.GLTexture_State_1_x.TextureEnvMode_type)m_TextureEnvMode_6.m_data; }
            set { m_TextureEnvMode_6.m_data = ((uint)value); }
        }
        #endregion

        #region TextureEnvMode_7
        /// <summary>
        /// Padding keeps unit 07 ahead of unit 10: at the twelfth character "TextureUnit07" has 0
        /// and "TextureUnit10" has 1.
        /// </summary>
        [Category("TextureUnit07")]
        [ReadOnly(true)]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public Database.Liaisons.OpenGL.Structures.GLTexture_State_1_x.TextureEnvMode_type TextureEnvMode_7
        {
            get { return (Database.Liaisons.OpenGL.Structures.GLTexture_State_1_x.TextureEnvMode_type)m_TextureEnvMode_7.m_data; }
            set { m_TextureEnvMode_7.m_data = ((uint)value); }
        }
        #endregion

        #region TextureEnvMode_8
        /// <summary>
        /// Property names keep one-digit suffixes while the category is padded. Only the category
        /// needs padding, because it sets group order; names are sorted only inside their own
        /// group, where they differ by field rather than by unit.
        /// </summary>
        [Category("TextureUnit08")]
        [ReadOnly(true)]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public Database.Liaisons.OpenGL.Structures.GLTexture_State_1_x.TextureEnvMode_type TextureEnvMode_8
        {
            // Field, property and category agree here as 8, 8 and 08; keep all three in step when
            // editing this block.
            get { return (Database.Liaisons.OpenGL.Structures.GLTexture_State_1_x.TextureEnvMode_type)m_TextureEnvMode_8.m_data; }
            set { m_TextureEnvMode_8.m_data = ((uint)value); }
        }
        #endregion

        #region TextureEnvMode_9
        /// <summary>
        /// Unpadded, this would be "TextureUnit9", and its twelfth character 9 is greater than the
        /// 1, 2 or 3 of units 10 to 31, so unit 9 would sort after all of them.
        /// </summary>
        [Category("TextureUnit09")]
        [ReadOnly(true)]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public Database.Liaisons.OpenGL.Structures.GLTexture_State_1_x.TextureEnvMode_type TextureEnvMode_9
        {
            get { return (Database.Liaisons.OpenGL.Structures.GLTexture_State_1_x.TextureEnvMode_type)m_TextureEnvMode_9.m_data; }
            // Writing unit 9 touches neither the global hints nor any other unit, since the setter
            // reaches only m_TextureEnvMode_9.
            set { m_TextureEnvMode_9.m_data = ((uint)value); }
        }
        #endregion

        #region TextureEnvMode_10
        /// <summary>
        /// From unit 10 on the category is two digits without any added zero, which is the same
        /// string shape used for units 00 to 09.
        /// </summary>
        [Category("TextureUnit10")]
        [ReadOnly(true)]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public Database.Liaisons.OpenGL.Structures.GLTexture_State_1_x.TextureEnvMode_type TextureEnvMode_10
        {
            get { return (Database.Liaisons.OpenGL.Structures.GLTexture_State_1_x.TextureEnvMode_type)m_TextureEnvMode_10.m_data; }
            set { m_TextureEnvMode_10.m_data = ((uint)value); }
        }
        #endregion

        #region TextureEnvMode_11
        /// <summary>
        /// Unit 11 falls between TextureUnit10 and TextureUnit12 by plain string order, which
        /// matches numeric order here because all three have two digits.
        /// </summary>
        [Category("TextureUnit11")]
        [ReadOnly(true)]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public Database.Liaisons.OpenGL.Structures.GLTexture_State_1_x.TextureEnvMode_type TextureEnvMode_11
        {
            get { return (Database.Liaisons.OpenGL.Structures.GLTexture_State_1_x.TextureEnvMode_type)m_TextureEnvMode_11.m_data; }
            set { m_TextureEnvMode_11.m_data = ((uint)value); }
        }
        #endregion

        #region TextureEnvMode_12
        /// <summary>
        /// Region names only fold code in the editor and have no effect on the compiled class; a
        /// region label that differs from its property misleads readers but changes nothing.
        /// </summary>
        [Category("TextureUnit12")]
        [ReadOnly(true)]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public Database.Liaisons.OpenGL.Structures.GLTexture_State_1_x.TextureEnvMode_type TextureEnvMode_12
        {
            // The result depends on nothing but m_TextureEnvMode_12.m_data.
            get { return (Database.Liaisons.OpenGL.Structures.GLTexture_State_1_x.TextureEnvMode_type)m_TextureEnvMode_12.m_data; }
            set { m_TextureEnvMode_12.m_data = ((uint)value); }
        }
        #endregion

        #region TextureEnvMode_13
        /// <summary>
        /// TextureUnit13 also collects TextureEnvSrc0Alpha_13 and TextureEnvSrc1Alpha_13, so the
        /// group holds more than the mode and color declared here.
        /// </summary>
        [Category("TextureUnit13")]
        [ReadOnly(true)]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public Database.Liaisons.OpenGL.Structures.GLTexture_State_1_x.TextureEnvMode_type TextureEnvMode_13
        {
            // Round trip example: assigning the member whose number is n stores n, and this getter
            // casts n back to that same member.
            get { return (Database.Liaisons.OpenGL.Structures.GLTexture_State_1_x.TextureEnvMode_type)m_TextureEnvMode_13.m_data; }
            set { m_TextureEnvMode_13.m_data = ((uint)value); }
        }
        #endregion

        #region TextureEnvMode_14
        /// <summary>
        /// The category and the property name both carry 14; only the category decides grouping,
        /// while the name gives the label and the order inside the group.
        /// </summary>
        [Category("TextureUnit14")]
        [ReadOnly(true)]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public Database.Liaisons.OpenGL.Structures.GLTexture_State_1_x.TextureEnvMode_type TextureEnvMode_14
        {
            get { return (Database.Liaisons.OpenGL.Structures.GLTexture_State_1_x.TextureEnvMode_type)m_TextureEnvMode_14.m_data; }
            // Setting stores the number without range checks, just as the getter reads it without
            // them, so the pair is symmetric for any value of the enum type.
            set { m_TextureEnvMode_14.m_data = ((uint)value); }
        }
        #endregion

        #region TextureEnvMode_15
        /// <summary>
        /// Unit 15 sorts after unit 14 and before unit 16 because the category strings differ only
        /// in their last digit.
        /// </summary>
        [Category("TextureUnit15")]
        [ReadOnly(true)]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public Database.Liaisons.OpenGL.Structures.GLTexture_State_1_x.TextureEnvMode_type TextureEnvMode_15
        {
            get { return (Database.Liaisons.OpenGL.Structures.GLTexture_State_1_x.TextureEnvMode_type)m_TextureEnvMode_15.m_data; }
            set { m_TextureEnvMode_15.m_data = ((uint)value); }
        }
        #endregion

        #region TextureEnvMode_16
        /// <summary>
        /// Each mode block is identical to its neighbours apart from the unit number, so a change
        /// to one block, such as a new attribute, has to be repeated in all 32 to keep the grid
        /// consistent.
        /// </summary>
        [Category("TextureUnit16")]
        [ReadOnly(true)]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public Database.Liaisons.OpenGL.Structures.GLTexture_State_1_x.TextureEnvMode_type TextureEnvMode_16
        {
            get { return (Database.Liaisons.OpenGL.Structures.GLTexture_State_1_x.TextureEnvMode_type)m_TextureEnvMode_16.m_data; }
            // The setter raises no change notification, so nothing observes the write to unit 16's
            // mode when it happens.
            set { m_TextureEnvMode_16.m_data = ((uint)value); }
        }
        #endregion

        #region TextureEnvMode_17
        /// <summary>
        /// A wrong digit in this category would put unit 17's mode under another unit's heading,
        /// beside that unit's own TextureEnvMode entry.
        /// </summary>
        [Category("TextureUnit17")]
        [ReadOnly(true)]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public Database.Liaisons.OpenGL.Structures.GLTexture_State_1_x.TextureEnvMode_type TextureEnvMode_17
        {
            get { return (Database.Liaisons.OpenGL.Structures.GLTexture_State_1_x.TextureEnvMode_type)m_TextureEnvMode_17.m_data; }
            set { m_TextureEnvMode_17.m_data = ((uint)value); }
        }
        #endregion

        #region TextureEnvMode_18
        /// <summary>
        /// ReadOnly is set per property, so dropping it here would make unit 18's mode editable in
        /// the grid while its neighbours stayed locked.
        /// </summary>
        [Category("TextureUnit18")]
        [ReadOnly(true)]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public Database.Liaisons.OpenGL.Structures.GLTexture_State_1_x.TextureEnvMode_type TextureEnvMode_18
        {
            get { return (Database.Liaisons.OpenGL.Structures.GLTexture_State_1_x.TextureEnvMode_type)m_TextureEnvMode_18.m_data; }
            // The stored number is the enum value's own number, not an index into the enum's
            // member list.
            set { m_TextureEnvMode_18.m_data = ((uint)value); }
        }
        #endregion

        #region TextureEnvMode_19
        /// <summary>
        /// TextureUnit19 and TextureUnit20 first differ at the twelfth character, 1 against 2, so
        /// unit 19 lists before unit 20.
        /// </summary>
        [Category("TextureUnit19")]
        [ReadOnly(true)]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public Database.Liaisons.OpenGL.Structures.GLTexture_State_1_x.TextureEnvMode_type TextureEnvMode_19
        {
            get { return (Database.Liaisons.OpenGL.Structures.GLTexture_State_1_x.TextureEnvMode_type)m_TextureEnvMode_19.m_data; }
            set { m_TextureEnvMode_19.m_data = ((uint)value); }
        }
        #endregion

        #region TextureEnvMode_20
        /// <summary>
        /// Nothing parses the digits in the category; the number in the string serves only as a
        /// label and a sort key.
        /// </summary>
        [Category("TextureUnit20")]
        [ReadOnly(true)]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public Database.Liaisons.OpenGL.Structures.GLTexture_State_1_x.TextureEnvMode_type TextureEnvMode_20
        {
            // The getter returns a TextureEnvMode_type value and leaves turning it into text to
            // the grid, so no formatting happens here.
            get { return (Database.Liaisons.OpenGL.Structures.GLTexture_State_1_x.TextureEnvMode_type)m_TextureEnvMode_20.m_data; }
            set { m_TextureEnvMode_20.m_data = ((uint)value); }
        }
        #endregion

        #region TextureEnvMode_21
        /// <summary>
        /// Unit 21 shares its category with TextureEnvColor_21, keeping the mode and color of one
        /// unit side by side.
        /// </summary>
        [Category("TextureUnit21")]
        [ReadOnly(true)]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public Database.Liaisons.OpenGL.Structures.GLTexture_State_1_x.TextureEnvMode_type TextureEnvMode_21
        {
            get { return (Database.Liaisons.OpenGL.Structures.GLTexture_State_1_x.TextureEnvMode_type)m_TextureEnvMode_21.m_data; }
            set { m_TextureEnvMode_21.m_data = ((uint)value); }
        }
        #endregion

        #region TextureEnvMode_22
        [Category("TextureUnit22")]
        [ReadOnly(true)]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public Database.Liaisons.OpenGL.Structures.GLTexture_State_1_x.TextureEnvMode_type TextureEnvMode_22
        {
            // Reads only unit 22's field, so its value is independent of every other unit's mode.
            get { return (Database.Liaisons.OpenGL.Structures.GLTexture_State_1_x.TextureEnvMode_type)m_TextureEnvMode_22.m_data; }
            set { m_TextureEnvMode_22.m_data = ((uint)value); }
        }
        #endregion

        #region TextureEnvMode_23
        /// <summary>
        /// "TextureUnit23" must match the unit 23 color block character for character for both to
        /// land in the same group.
        /// </summary>
        [Category("TextureUnit23")]
        [ReadOnly(true)]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public Database.Liaisons.OpenGL.Structures.GLTexture_State_1_x.TextureEnvMode_type TextureEnvMode_23
        {
            get { return (Database.Liaisons.OpenGL.Structures.GLTexture_State_1_x.TextureEnvMode_type)m_TextureEnvMode_23.m_data; }
            set { m_TextureEnvMode_23.m_data = ((uint)value); }
        }
        #endregion

        #region TextureEnvMode_24
        [Category("TextureUnit24")]
        [ReadOnly(true)]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public Database.Liaisons.OpenGL.Structures.GLTexture_State_1_x.TextureEnvMode_type TextureEnvMode_24
        {
            // Two reads of TextureEnvMode_24 with no write between them return equal values, since
            // the getter only casts the stored number.
            get { return (Database.Liaisons.OpenGL.Structures.GLTexture_State_1_x.TextureEnvMode_type)m_TextureEnvMode_24.m_data; }
            set { m_TextureEnvMode_24.m_data = ((uint)value); }
        }
        #endregion

        #region TextureEnvMode_25
        [Category("TextureUnit25")]
        [ReadOnly(true)]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public Database.Liaisons.OpenGL.Structures.GLTexture_State_1_x.TextureEnvMode_type TextureEnvMode_25
        {
            get { return (Database.Liaisons.OpenGL.Structures.GLTexture_State_1_x.TextureEnvMode_type)m_TextureEnvMode_25.m_data; }
            // Writing unit 25 leaves the three Texture-category settings as they were; the global
            // hints and per-unit modes live in separate fields.
            set { m_TextureEnvMode_25.m_data = ((uint)value); }
        }
        #endregion

        #region TextureEnvMode_26
        /// <summary>
        /// Unit 26's group sorts after TextureUnit25 and before TextureUnit27; keep two digits here
        /// as for the single-digit units.
        /// </summary>
        [Category("TextureUnit26")]
        [ReadOnly(true)]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public Database.Liaisons.OpenGL.Structures.GLTexture_State_1_x.TextureEnvMode_type TextureEnvMode_26
        {
            get { return (Database.Liaisons.OpenGL.Structures.GLTexture_State_1_x.TextureEnvMode_type)m_TextureEnvMode_26.m_data; }
            set { m_TextureEnvMode_26.m_data = ((uint)value); }
        }
        #endregion

        #region TextureEnvMode_27
        [Category("TextureUnit27")]
        [ReadOnly(true)]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public Database.Liaisons.OpenGL.Structures.GLTexture_State_1_x.TextureEnvMode_type TextureEnvMode_27
        {
            // The mode shown depends only on m_TextureEnvMode_27.m_data.
            get { return (Database.Liaisons.OpenGL.Structures.GLTexture_State_1_x.TextureEnvMode_type)m_TextureEnvMode_27.m_data; }
            set { m_TextureEnvMode_27.m_data = ((uint)value); }
        }
        #endregion

        #region TextureEnvMode_28
        /// <summary>
        /// TextureUnit28 also holds TextureEnvSrc2RGB_28, TextureEnvSrc0Alpha_28 and the unit's
        /// color, so this group gathers several entries for unit 28.
        /// </summary>
        [Category("TextureUnit28")]
        [ReadOnly(true)]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public Database.Liaisons.OpenGL.Structures.GLTexture_State_1_x.TextureEnvMode_type TextureEnvMode_28
        {
            get { return (Database.Liaisons.OpenGL.Structures.GLTexture_State_1_x.TextureEnvMode_type)m_TextureEnvMode_28.m_data; }
            set { m_TextureEnvMode_28.m_data = ((uint)value); }
        }
        #endregion

        #region TextureEnvMode_29
        /// <summary>
        /// Unit 29's category and field both carry 29; an off-by-one in either would show the wrong
        /// unit's mode under this heading.
        /// </summary>
        [Category("TextureUnit29")]
        [ReadOnly(true)]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public Database.Liaisons.OpenGL.Structures.GLTexture_State_1_x.TextureEnvMode_type TextureEnvMode_29
        {
            get { return (Database.Liaisons.OpenGL.Structures.GLTexture_State_1_x.TextureEnvMode_type)m_TextureEnvMode_29.m_data; }
            set { m_TextureEnvMode_29.m_data = ((uint)value); }
        }
        #endregion

        #region TextureEnvMode_30
        /// <summary>
        /// Unit 30 is the highest unit given both a mode and a color here.
        /// </summary>
        [Category("TextureUnit30")]
        [ReadOnly(true)]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public Database.Liaisons.OpenGL.Structures.GLTexture_State_1_x.TextureEnvMode_type TextureEnvMode_30
        {
            get { return (Database.Liaisons.OpenGL.Structures.GLTexture_State_1_x.TextureEnvMode_type)m_TextureEnvMode_30.m_data; }
            set { m_TextureEnvMode_30.m_data = ((uint)value); }
        }
        #endregion

        #region TextureEnvMode_31
        /// <summary>
        /// Unit 31 is the highest mode; "TextureUnit31" sorts last among the per-unit groups
        /// because 3 is the largest leading digit used and 1 the largest second digit paired with
        /// it.
        /// </summary>
        [Category("TextureUnit31")]
        [ReadOnly(true)]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public Database.Liaisons.OpenGL.Structures.GLTexture_State_1_x.TextureEnvMode_type TextureEnvMode_31
        {
            // Reads the highest unit's mode; no property here maps a unit above 31.
            get { return (Database.Liaisons.OpenGL.Structures.GLTexture_State_1_x.TextureEnvMode_type)m_TextureEnvMode_31.m_data; }
            set { m_TextureEnvMode_31.m_data = ((uint)value); }
        }
        #endregion

        #region TextureEnvColor_0
        /// <summary>
        /// This color shares its category with TextureEnvMode_0, so the grid shows both settings
        /// for unit 0 under one group. The category string must match the mode's string exactly, or
        /// the unit is split into two groups.
        /// </summary>
        [Category("TextureUnit00")]
        [ReadOnly(true)]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public Database.Liaisons.OpenGL.Structures.glColor TextureEnvColor_0
        {
            // Colors are kept as glColor values in their own field. Unlike the enum and bool
            // entries, they are not read through an m_data slot, so no cast or conversion happens
            // here.
            get { return m_TextureEnvColor_0; }
            // Replaces unit 0's color with the passed value in one assignment; no channel is
            // checked or clamped here.
            set { m_TextureEnvColor_0 = value; }
        }
        #endregion

        #region TextureEnvColor_1
        /// <summary>
        /// TextureEnvColor_1 joins TextureEnvMode_1 under TextureUnit01 and, by name order, lists
        /// above it.
        /// </summary>
        [Category("TextureUnit01")]
        [ReadOnly(true)]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public Database.Liaisons.OpenGL.Structures.glColor TextureEnvColor_1
        {
            // Returns the stored glColor field itself; how the grid displays it is up to the
            // glColor type, not to code here.
            get { return m_TextureEnvColor_1; }
            set { m_TextureEnvColor_1 = value; }
        }
        #endregion

        #region TextureEnvColor_2
        [Category("TextureUnit02")]
        [ReadOnly(true)]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public Database.Liaisons.OpenGL.Structures.glColor TextureEnvColor_2
        {
            // Unit 2's color is read straight from m_TextureEnvColor_2, with no m_data member
            // involved, unlike unit 2's mode.
            get { return m_TextureEnvColor_2; }
            set { m_TextureEnvColor_2 = value; }
        }
        #endregion

        #region TextureEnvColor_3
        /// <summary>
        /// Field, property and category carry 3, 3 and 03; a copied block left with another number
        /// would show that unit's color here.
        /// </summary>
        [Category("TextureUnit03")]
        [ReadOnly(true)]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public Database.Liaisons.OpenGL.Structures.glColor TextureEnvColor_3
        {
            get { return m_TextureEnvColor_3; }
            set { m_TextureEnvColor_3 = value; }
        }
        #endregion

        #region TextureEnvColor_4
        [Category("TextureUnit04")]
        [ReadOnly(true)]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public Database.Liaisons.OpenGL.Structures.glColor TextureEnvColor_4
        {
            get { return m_TextureEnvColor_4; }
            // Assigning unit 4's color leaves TextureEnvMode_4 unchanged; mode and color are
            // stored separately even though they share a group.
            set { m_TextureEnvColor_4 = value; }
        }
        #endregion

        #region TextureEnvColor_5
        /// <summary>
        /// Colors use the same padded category scheme as modes, so "TextureUnit05" must keep its
        /// leading zero here too.
        /// </summary>
        [Category("TextureUnit05")]
        [ReadOnly(true)]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public Database.Liaisons.OpenGL.Structures.glColor TextureEnvColor_5
        {
            get { return m_TextureEnvColor_5; }
            set { m_TextureEnvColor_5 = value; }
        }
        #endregion

        #region TextureEnvColor_6
        [Category("TextureUnit06")]
        [ReadOnly(true)]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public Database.Liaisons.OpenGL.Structures.glColor TextureEnvColor_6
        {
            // Getting unit 6's color has no side effects and involves no conversion.
            get { return m_TextureEnvColor_6; }
            set { m_TextureEnvColor_6 = value; }
        }
        #endregion

        #region TextureEnvColor_7
        [Category("TextureUnit07")]
        [ReadOnly(true)]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public Database.Liaisons.OpenGL.Structures.glColor TextureEnvColor_7
        {
            get { return m_TextureEnvColor_7; }
            // The setter raises no notification, so a grid already showing unit 7 displays the new
            // color once it reads the property again.
            set { m_TextureEnvColor_7 = value; }
        }
        #endregion

        #region TextureEnvColor_8
        /// <summary>
        /// ReadOnly(true) applies to the color as a whole, so the grid shows it locked like the
        /// mode of the same unit.
        /// </summary>
        [Category("TextureUnit08")]
        [ReadOnly(true)]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public Database.Liaisons.OpenGL.Structures.glColor TextureEnvColor_8
        {
            get { return m_TextureEnvColor_8; }
            set { m_TextureEnvColor_8 = value; }
        }
        #endregion

        #region TextureEnvColor_9
        /// <summary>
        /// As with the mode, the padded "TextureUnit09" keeps unit 9's color ahead of unit 10 in
        /// sort order.
        /// </summary>
        [Category("TextureUnit09")]
        [ReadOnly(true)]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public Database.Liaisons.OpenGL.Structures.glColor TextureEnvColor_9
        {
            get { return m_TextureEnvColor_9; }
            set { m_TextureEnvColor_9 = value; }
        }
        #endregion

        #region TextureEnvColor_10
        [Category("TextureUnit10")]
        [ReadOnly(true)]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public Database.Liaisons.OpenGL.Structures.glColor TextureEnvColor_10
        {
            get { return m_TextureEnvColor_10; }
            // Stores unit 10's color and nothing else.
            set { m_TextureEnvColor_10 = value; }
        }
        #endregion

        #region TextureEnvColor_11
        [Category("TextureUnit11")]
        [ReadOnly(true)]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public Database.Liaisons.OpenGL.Structures.glColor TextureEnvColor_11
        {
            get { return m_TextureEnvColor_11; }
            set { m_TextureEnvColor_11 = value; }
        }
        #endregion

        #region TextureEnvColor_12
        /// <summary>
        /// The color blocks mirror the mode blocks unit for unit; each color block's category must
        /// equal that of the mode block with the same number.
        /// </summary>
        [Category("TextureUnit12")]
        [ReadOnly(true)]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public Database.Liaisons.OpenGL.Structures.glColor TextureEnvColor_12
        {
            get { return m_TextureEnvColor_12; }
            set { m_TextureEnvColor_12 = value; }
        }
        #endregion

        #region TextureEnvColor_13
        [Category("TextureUnit13")]
        [ReadOnly(true)]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public Database.Liaisons.OpenGL.Structures.glColor TextureEnvColor_13
        {
            get { return m_TextureEnvColor_13; }
            // Writes only m_TextureEnvColor_13; every other unit's color is a separate field.
            set { m_TextureEnvColor_13 = value; }
        }
        #endregion

        #region TextureEnvColor_14
        /// <summary>
        /// Within TextureUnit14 this color lists before TextureEnvMode_14 and
        /// TextureEnvSrc1Alpha_14, since C comes before M and S after the shared "TextureEnv"
        /// prefix.
        /// </summary>
        [Category("TextureUnit14")]
        [ReadOnly(true)]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public Database.Liaisons.OpenGL.Structures.glColor TextureEnvColor_14
        {
            get { return m_TextureEnvColor_14; }
            set { m_TextureEnvColor_14 = value; }
        }
        #endregion

        #region TextureEnvColor_15
        [Category("TextureUnit15")]
        [ReadOnly(true)]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public Database.Liaisons.OpenGL.Structures.glColor TextureEnvColor_15
        {
            // Returns unit 15's stored color unchanged.
            get { return m_TextureEnvColor_15; }
            set { m_TextureEnvColor_15 = value; }
        }
        #endregion

        #region TextureEnvColor_16
        [Category("TextureUnit16")]
        [ReadOnly(true)]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public Database.Liaisons.OpenGL.Structures.glColor TextureEnvColor_16
        {
            get { return m_TextureEnvColor_16; }
            set { m_TextureEnvColor_16 = value; }
        }
        #endregion

        #region TextureEnvColor_17
        /// <summary>
        /// A wrong category digit here would put unit 17's color under another unit's heading
        /// beside that unit's own color, giving that group two color entries.
        /// </summary>
        [Category("TextureUnit17")]
        [ReadOnly(true)]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public Database.Liaisons.OpenGL.Structures.glColor TextureEnvColor_17
        {
            get { return m_TextureEnvColor_17; }
            set { m_TextureEnvColor_17 = value; }
        }
        #endregion

        #region TextureEnvColor_18
        [Category("TextureUnit18")]
        [ReadOnly(true)]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public Database.Liaisons.OpenGL.Structures.glColor TextureEnvColor_18
        {
            get { return m_TextureEnvColor_18; }
            // Replacing unit 18's color affects no other field.
            set { m_TextureEnvColor_18 = value; }
        }
        #endregion

        #region TextureEnvColor_19
        [Category("TextureUnit19")]
        [ReadOnly(true)]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public Database.Liaisons.OpenGL.Structures.glColor TextureEnvColor_19
        {
            get { return m_TextureEnvColor_19; }
            set { m_TextureEnvColor_19 = value; }
        }
        #endregion

        #region TextureEnvColor_20
        /// <summary>
        /// Units 20 to 29 share the leading digit 2, so their order among themselves comes from the
        /// second digit alone.
        /// </summary>
        [Category("TextureUnit20")]
        [ReadOnly(true)]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public Database.Liaisons.OpenGL.Structures.glColor TextureEnvColor_20
        {
            get { return m_TextureEnvColor_20; }
            set { m_TextureEnvColor_20 = value; }
        }
        #endregion

        #region TextureEnvColor_21
        [Category("TextureUnit21")]
        [ReadOnly(true)]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public Database.Liaisons.OpenGL.Structures.glColor TextureEnvColor_21
        {
            get { return m_TextureEnvColor_21; }
            set { m_TextureEnvColor_21 = value; }
        }
        #endregion

        #region TextureEnvColor_22
        /// <summary>
        /// Unit 22's color sits under TextureUnit22 together with TextureEnvSrc0Alpha_22 and the
        /// unit's mode.
        /// </summary>
        [Category("TextureUnit22")]
        [ReadOnly(true)]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public Database.Liaisons.OpenGL.Structures.glColor TextureEnvColor_22
        {
            get { return m_TextureEnvColor_22; }
            set { m_TextureEnvColor_22 = value; }
        }
        #endregion

        #region TextureEnvColor_23
        [Category("TextureUnit23")]
        [ReadOnly(true)]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public Database.Liaisons.OpenGL.Structures.glColor TextureEnvColor_23
        {
            get { return m_TextureEnvColor_23; }
            // Assigns unit 23's color; the getter above returns exactly what was last assigned.
            set { m_TextureEnvColor_23 = value; }
        }
        #endregion

        #region TextureEnvColor_24
        [Category("TextureUnit24")]
        [ReadOnly(true)]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public Database.Liaisons.OpenGL.Structures.glColor TextureEnvColor_24
        {
            get { return m_TextureEnvColor_24; }
            set { m_TextureEnvColor_24 = value; }
        }
        #endregion

        #region TextureEnvColor_25
        /// <summary>
        /// Each color block differs from its neighbours only in the number, which appears in four
        /// places: the region label, the category, the property name and the field name; update
        /// them together.
        /// </summary>
        [Category("TextureUnit25")]
        [ReadOnly(true)]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public Database.Liaisons.OpenGL.Structures.glColor TextureEnvColor_25
        {
            get { return m_TextureEnvColor_25; }
            set { m_TextureEnvColor_25 = value; }
        }
        #endregion

        #region TextureEnvColor_26
        [Category("TextureUnit26")]
        [ReadOnly(true)]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public Database.Liaisons.OpenGL.Structures.glColor TextureEnvColor_26
        {
            get { return m_TextureEnvColor_26; }
            // Sets unit 26's color without touching its mode.
            set { m_TextureEnvColor_26 = value; }
        }
        #endregion

        #region TextureEnvColor_27
        [Category("TextureUnit27")]
        [ReadOnly(true)]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public Database.Liaisons.OpenGL.Structures.glColor TextureEnvColor_27
        {
            get { return m_TextureEnvColor_27; }
            set { m_TextureEnvColor_27 = value; }
        }
        #endregion

        #region TextureEnvColor_28
        /// <summary>
        /// In the TextureUnit28 group this color lists first by name, ahead of TextureEnvMode_28
        /// and the TextureEnvSrc entries.
        /// </summary>
        [Category("TextureUnit28")]
        [ReadOnly(true)]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public Database.Liaisons.OpenGL.Structures.glColor TextureEnvColor_28
        {
            get { return m_TextureEnvColor_28; }
            set { m_TextureEnvColor_28 = value; }
        }
        #endregion

        #region TextureEnvColor_29
        [Category("TextureUnit29")]
        [ReadOnly(true)]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public Database.Liaisons.OpenGL.Structures.glColor TextureEnvColor_29
        {
            // Returns unit 29's color as stored.
            get { return m_TextureEnvColor_29; }
            set { m_TextureEnvColor_29 = value; }
        }
        #endregion

        #region TextureEnvColor_30
        /// <summary>
        /// This is the highest-numbered color property, and its category matches that of
        /// TextureEnvMode_30.
        /// </summary>
        [Category("TextureUnit30")]
        [ReadOnly(true)]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public Database.Liaisons.OpenGL.Structures.glColor TextureEnvColor_30
        {
            get { return m_TextureEnvColor_30; }
            // Writes unit 30's color; like the other color setters, it stores the value as passed.
            set { m_TextureEnvColor_30 = value; }
        }
        #endregion
    }
}
