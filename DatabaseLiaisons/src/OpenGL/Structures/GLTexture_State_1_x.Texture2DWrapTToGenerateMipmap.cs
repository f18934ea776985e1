/*
 * Presents stored texture-state values as typed, grouped properties for display in a property
 * grid, with one wrapper per setting per texture unit. Each wrap-T wrapper converts between the
 * enum Texture2DWrapT_type and the number kept in its backing field's m_data. Each mipmap wrapper
 * passes a bool straight through. The attributes give each wrapper its grid category, read-only
 * flag and help text, so the settings of one unit appear under a single heading. The getters and
 * setters do no checking and cache nothing, so every access goes directly to the matching m_
 * field.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;


namespace Database.Liaisons.OpenGL.Structures
{
    public partial class GLTexture_State_1_x : StateComponent
    {
        /// <summary>
        /// Unit 0's getter reads m_Texture2DWrapT_0.m_data and casts it to Texture2DWrapT_type. The
        /// setter does the reverse cast, converting the enum to UInt32 before storing it in the
        /// same field.
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Category("TextureUnit00")]
        [System.ComponentModel.Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
        public Texture2DWrapT_type Texture2DWrapT_0 { get { return (Texture2DWrapT_type)m_Texture2DWrapT_0.m_data; } set { m_Texture2DWrapT_0.m_data = (UInt32)value; } }

        /// <summary>
        /// ReadOnly(true) makes a PropertyGrid show the value as fixed and refuse edits, but it
        /// does not stop code from calling this public setter. A write to m_Texture2DWrapT_1 from
        /// code shows up here on the next read.
        /// </summary>
        [System.ComponentModel.Category("TextureUnit01")]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
        public Texture2DWrapT_type Texture2DWrapT_1 { get { return (Texture2DWrapT_type)m_Texture2DWrapT_1.m_data; } set { m_Texture2DWrapT_1.m_data = (UInt32)value; } }

        /// <summary>
        /// The cast from m_data to Texture2DWrapT_type does no range check. A stored number that
        /// matches no enum member is still returned, and its ToString yields the number instead of
        /// a member name.
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Category("TextureUnit02")]
        [System.ComponentModel.Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
        public Texture2DWrapT_type Texture2DWrapT_2 { get { return (Texture2DWrapT_type)m_Texture2DWrapT_2.m_data; } set { m_Texture2DWrapT_2.m_data = (UInt32)value; } }

        /// <summary>
        /// Category strings use two-digit unit numbers so that sorting by name keeps unit order.
        /// "TextureUnit03" sorts before "TextureUnit10", whereas an unpadded "TextureUnit3" would
        /// sort after "TextureUnit10" because '1' precedes '3'.
        /// </summary>
        [System.ComponentModel.Category("TextureUnit03")]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
        public Texture2DWrapT_type Texture2DWrapT_3 { get { return (Texture2DWrapT_type)m_Texture2DWrapT_3.m_data; } set { m_Texture2DWrapT_3.m_data = (UInt32)value; } }

        /// <summary>
        /// The order of the Category, ReadOnly and Description attributes differs from property to
        /// property and has no effect, because the grid looks attributes up by type, not by
        /// position.
        /// </summary>
        [System.ComponentModel.Category("TextureUnit04")]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
        public Texture2DWrapT_type Texture2DWrapT_4 { get { return (Texture2DWrapT_type)m_Texture2DWrapT_4.m_data; } set { m_Texture2DWrapT_4.m_data = (UInt32)value; } }

        /// <summary>
        /// The property suffix, backing-field suffix and category number must all name the same
        /// unit. Copying a block and changing only one of the three would file the value under the
        /// wrong heading or read another unit's field.
        /// </summary>
        [System.ComponentModel.Category("TextureUnit05")]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
        public Texture2DWrapT_type Texture2DWrapT_5 { get { return (Texture2DWrapT_type)m_Texture2DWrapT_5.m_data; } set { m_Texture2DWrapT_5.m_data = (UInt32)value; } }

        /// <summary>
        /// The Description text appears in the grid's help pane when this property is selected. It
        /// is identical for every wrap-T wrapper, so a change to the wording has to be made in each
        /// copy.
        /// </summary>
        [System.ComponentModel.Category("TextureUnit06")]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
        public Texture2DWrapT_type Texture2DWrapT_6 { get { return (Texture2DWrapT_type)m_Texture2DWrapT_6.m_data; } set { m_Texture2DWrapT_6.m_data = (UInt32)value; } }

        /// <summary>
        /// The getter and setter touch only m_Texture2DWrapT_7.m_data and keep no copy, so each
        /// read reflects the field's value at that moment.
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Category("TextureUnit07")]
        [System.ComponentModel.Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
        public Texture2DWrapT_type Texture2DWrapT_7 { get { return (Texture2DWrapT_type)m_Texture2DWrapT_7.m_data; } set { m_Texture2DWrapT_7.m_data = (UInt32)value; } }

        /// <summary>
        /// Unit 8 is the last unit that also has a mipmap wrapper, so "TextureUnit08" groups this
        /// entry with Texture2DGenerateMipmap_8 declared further down.
        /// </summary>
        [System.ComponentModel.Category("TextureUnit08")]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
        public Texture2DWrapT_type Texture2DWrapT_8 { get { return (Texture2DWrapT_type)m_Texture2DWrapT_8.m_data; } set { m_Texture2DWrapT_8.m_data = (UInt32)value; } }

        /// <summary>
        /// Unit 9 is the last single-digit unit. The leading zero in "TextureUnit09" places it
        /// between "TextureUnit08" and "TextureUnit10" when categories are sorted by name.
        /// </summary>
        [System.ComponentModel.Category("TextureUnit09")]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
        public Texture2DWrapT_type Texture2DWrapT_9 { get { return (Texture2DWrapT_type)m_Texture2DWrapT_9.m_data; } set { m_Texture2DWrapT_9.m_data = (UInt32)value; } }

        /// <summary>
        /// From unit 10 on, no padding is needed, and the category, property suffix and field
        /// suffix share the same digits: "TextureUnit10", Texture2DWrapT_10 and
        /// m_Texture2DWrapT_10.
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Category("TextureUnit10")]
        [System.ComponentModel.Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
        public Texture2DWrapT_type Texture2DWrapT_10 { get { return (Texture2DWrapT_type)m_Texture2DWrapT_10.m_data; } set { m_Texture2DWrapT_10.m_data = (UInt32)value; } }

        /// <summary>
        /// Setting this property from code with a number cast to Texture2DWrapT_type that is not a
        /// named member is accepted. The setter stores that number, and the getter hands it back
        /// under the enum type.
        /// </summary>
        [System.ComponentModel.Category("TextureUnit11")]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
        public Texture2DWrapT_type Texture2DWrapT_11 { get { return (Texture2DWrapT_type)m_Texture2DWrapT_11.m_data; } set { m_Texture2DWrapT_11.m_data = (UInt32)value; } }

        /// <summary>
        /// A property grid groups entries by the exact Category string, so every property marked
        /// "TextureUnit12" lands in one group. A spelling such as "TextureUnit 12" would create a
        /// separate group.
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Category("TextureUnit12")]
        [System.ComponentModel.Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
        public Texture2DWrapT_type Texture2DWrapT_12 { get { return (Texture2DWrapT_type)m_Texture2DWrapT_12.m_data; } set { m_Texture2DWrapT_12.m_data = (UInt32)value; } }

        /// <summary>
        /// Because the getter returns the enum type, the grid shows this value by its
        /// Texture2DWrapT_type member name instead of a bare number. Because of ReadOnly(true), no
        /// drop-down editor is offered for it.
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Category("TextureUnit13")]
        [System.ComponentModel.Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
        public Texture2DWrapT_type Texture2DWrapT_13 { get { return (Texture2DWrapT_type)m_Texture2DWrapT_13.m_data; } set { m_Texture2DWrapT_13.m_data = (UInt32)value; } }

        /// <summary>
        /// This wrapper stores nothing itself; the data lives in m_Texture2DWrapT_14. Copying or
        /// resetting that field changes what this property shows.
        /// </summary>
        [System.ComponentModel.Category("TextureUnit14")]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
        public Texture2DWrapT_type Texture2DWrapT_14 { get { return (Texture2DWrapT_type)m_Texture2DWrapT_14.m_data; } set { m_Texture2DWrapT_14.m_data = (UInt32)value; } }

        /// <summary>
        /// Giving each unit its own property is what lets each unit appear under its own category.
        /// An array-typed property would show as one entry within a single category.
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Category("TextureUnit15")]
        [System.ComponentModel.Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
        public Texture2DWrapT_type Texture2DWrapT_15 { get { return (Texture2DWrapT_type)m_Texture2DWrapT_15.m_data; } set { m_Texture2DWrapT_15.m_data = (UInt32)value; } }

        /// <summary>
        /// The conversion runs on every access. Reading Texture2DWrapT_16 twice performs two casts
        /// on m_Texture2DWrapT_16.m_data, and a write between the reads changes the second result.
        /// </summary>
        [System.ComponentModel.Category("TextureUnit16")]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
        public Texture2DWrapT_type Texture2DWrapT_16 { get { return (Texture2DWrapT_type)m_Texture2DWrapT_16.m_data; } set { m_Texture2DWrapT_16.m_data = (UInt32)value; } }

        /// <summary>
        /// The grid finds this member by reflection over public properties and, with no DisplayName
        /// attribute, labels it with the property name itself. Renaming Texture2DWrapT_17 therefore
        /// changes the label shown.
        /// </summary>
        [System.ComponentModel.Category("TextureUnit17")]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
        public Texture2DWrapT_type Texture2DWrapT_17 { get { return (Texture2DWrapT_type)m_Texture2DWrapT_17.m_data; } set { m_Texture2DWrapT_17.m_data = (UInt32)value; } }

        /// <summary>
        /// Without ReadOnly(true), unit 18's value would become editable in the grid. An edit would
        /// then go straight through the setter into m_Texture2DWrapT_18.m_data with no checks.
        /// </summary>
        [System.ComponentModel.Category("TextureUnit18")]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
        public Texture2DWrapT_type Texture2DWrapT_18 { get { return (Texture2DWrapT_type)m_Texture2DWrapT_18.m_data; } set { m_Texture2DWrapT_18.m_data = (UInt32)value; } }

        /// <summary>
        /// The explicit cast from m_data to Texture2DWrapT_type compiles only because m_data holds
        /// a numeric value. The setter writes a UInt32 into that same member.
        /// </summary>
        [System.ComponentModel.Category("TextureUnit19")]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
        public Texture2DWrapT_type Texture2DWrapT_19 { get { return (Texture2DWrapT_type)m_Texture2DWrapT_19.m_data; } set { m_Texture2DWrapT_19.m_data = (UInt32)value; } }

        /// <summary>
        /// Code that looks this member up by name, through TypeDescriptor or reflection, depends on
        /// the exact spelling "Texture2DWrapT_20". Note that the property suffix is not zero-padded
        /// even though the category is.
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Category("TextureUnit20")]
        [System.ComponentModel.Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
        public Texture2DWrapT_type Texture2DWrapT_20 { get { return (Texture2DWrapT_type)m_Texture2DWrapT_20.m_data; } set { m_Texture2DWrapT_20.m_data = (UInt32)value; } }

        /// <summary>
        /// In the default unchecked context neither cast throws. No enum value makes this setter
        /// fail, and no stored number makes the getter fail.
        /// </summary>
        [System.ComponentModel.Category("TextureUnit21")]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
        public Texture2DWrapT_type Texture2DWrapT_21 { get { return (Texture2DWrapT_type)m_Texture2DWrapT_21.m_data; } set { m_Texture2DWrapT_21.m_data = (UInt32)value; } }

        /// <summary>
        /// Units 22 through 31 have a wrap-T wrapper but no mipmap wrapper among these
        /// declarations, so their categories list only the wrap-T entry.
        /// </summary>
        [System.ComponentModel.Category("TextureUnit22")]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
        public Texture2DWrapT_type Texture2DWrapT_22 { get { return (Texture2DWrapT_type)m_Texture2DWrapT_22.m_data; } set { m_Texture2DWrapT_22.m_data = (UInt32)value; } }

        /// <summary>
        /// The Description string is passed to the grid as written, including the "\n\n" escape.
        /// That escape becomes a blank line between the GL_CLAMP_TO_EDGE paragraph and the
        /// GL_REPEAT paragraph in the help pane.
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Category("TextureUnit23")]
        [System.ComponentModel.Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
        public Texture2DWrapT_type Texture2DWrapT_23 { get { return (Texture2DWrapT_type)m_Texture2DWrapT_23.m_data; } set { m_Texture2DWrapT_23.m_data = (UInt32)value; } }

        /// <summary>
        /// This wrapper reads and writes only m_Texture2DWrapT_24. No property here reads another
        /// unit's field, so a change stays local to its own unit.
        /// </summary>
        [System.ComponentModel.Category("TextureUnit24")]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
        public Texture2DWrapT_type Texture2DWrapT_24 { get { return (Texture2DWrapT_type)m_Texture2DWrapT_24.m_data; } set { m_Texture2DWrapT_24.m_data = (UInt32)value; } }

        /// <summary>
        /// The accessors convert only the type, not the meaning. The enum's member values must
        /// therefore be the same numbers that m_data holds for the member names shown to be
        /// correct.
        /// </summary>
        [System.ComponentModel.Category("TextureUnit25")]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
        public Texture2DWrapT_type Texture2DWrapT_25 { get { return (Texture2DWrapT_type)m_Texture2DWrapT_25.m_data; } set { m_Texture2DWrapT_25.m_data = (UInt32)value; } }

        /// <summary>
        /// If Texture2DWrapT_type were given a wider underlying type, the (UInt32) cast in the
        /// setter would still compile. In an unchecked context, values beyond 32 unsigned bits
        /// would then be cut to their low 32 bits.
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Category("TextureUnit26")]
        [System.ComponentModel.Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
        public Texture2DWrapT_type Texture2DWrapT_26 { get { return (Texture2DWrapT_type)m_Texture2DWrapT_26.m_data; } set { m_Texture2DWrapT_26.m_data = (UInt32)value; } }

        /// <summary>
        /// Each wrapper is a one-line get/set pair, so in a debugger watching
        /// m_Texture2DWrapT_27.m_data shows the raw number behind the enum value this property
        /// returns.
        /// </summary>
        [System.ComponentModel.Category("TextureUnit27")]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
        public Texture2DWrapT_type Texture2DWrapT_27 { get { return (Texture2DWrapT_type)m_Texture2DWrapT_27.m_data; } set { m_Texture2DWrapT_27.m_data = (UInt32)value; } }

        /// <summary>
        /// In the grid's alphabetical view, properties sort by name rather than by unit.
        /// "Texture2DWrapT_28" therefore sorts before "Texture2DWrapT_3", since '2' precedes '3';
        /// only the categorized view keeps units grouped in order.
        /// </summary>
        [System.ComponentModel.Category("TextureUnit28")]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
        public Texture2DWrapT_type Texture2DWrapT_28 { get { return (Texture2DWrapT_type)m_Texture2DWrapT_28.m_data; } set { m_Texture2DWrapT_28.m_data = (UInt32)value; } }

        /// <summary>
        /// The suffixes must stay in step with each other. A mismatch such as Texture2DWrapT_29
        /// reading m_Texture2DWrapT_30 would compile without complaint and show the wrong unit's
        /// value.
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Category("TextureUnit29")]
        [System.ComponentModel.Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
        public Texture2DWrapT_type Texture2DWrapT_29 { get { return (Texture2DWrapT_type)m_Texture2DWrapT_29.m_data; } set { m_Texture2DWrapT_29.m_data = (UInt32)value; } }

        /// <summary>
        /// The enum return type lets callers compare unit 30's setting against Texture2DWrapT_type
        /// members instead of raw numbers taken from m_Texture2DWrapT_30.
        /// </summary>
        [System.ComponentModel.Category("TextureUnit30")]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
        public Texture2DWrapT_type Texture2DWrapT_30 { get { return (Texture2DWrapT_type)m_Texture2DWrapT_30.m_data; } set { m_Texture2DWrapT_30.m_data = (UInt32)value; } }

        /// <summary>
        /// Unit 31 has the highest-numbered wrap-T wrapper, giving 32 wrappers numbered 0 through
        /// 31. Adding a further unit would need a new property, a matching field and a category
        /// "TextureUnit32".
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Category("TextureUnit31")]
        [System.ComponentModel.Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
        public Texture2DWrapT_type Texture2DWrapT_31 { get { return (Texture2DWrapT_type)m_Texture2DWrapT_31.m_data; } set { m_Texture2DWrapT_31.m_data = (UInt32)value; } }

        /// <summary>
        /// The mipmap wrappers hold bools, so unlike the wrap-T wrappers they need no cast. The
        /// getter returns m_Texture2DGenerateMipmap_0.m_data and the setter assigns to it. Its
        /// category "TextureUnit00" matches unit 0's wrap-T property, so both show in one group.
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Category("TextureUnit00")]
        [System.ComponentModel.Description("Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation.")]
        public bool Texture2DGenerateMipmap_0 { get { return m_Texture2DGenerateMipmap_0.m_data; } set { m_Texture2DGenerateMipmap_0.m_data = value; } }

        /// <summary>
        /// A property grid shows a bool as True or False. With ReadOnly(true), the usual True/False
        /// drop-down is not offered for unit 1.
        /// </summary>
        [System.ComponentModel.Category("TextureUnit01")]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Description("Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation.")]
        public bool Texture2DGenerateMipmap_1 { get { return m_Texture2DGenerateMipmap_1.m_data; } set { m_Texture2DGenerateMipmap_1.m_data = value; } }

        /// <summary>
        /// The setter stores whatever bool it is given. A bool has only two states, so unlike the
        /// enum-based wrappers no stored value can fall outside the expected range.
        /// </summary>
        [System.ComponentModel.Category("TextureUnit02")]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Description("Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation.")]
        public bool Texture2DGenerateMipmap_2 { get { return m_Texture2DGenerateMipmap_2.m_data; } set { m_Texture2DGenerateMipmap_2.m_data = value; } }

        /// <summary>
        /// Every mipmap wrapper carries the same help paragraph, which appears in the grid's help
        /// pane when this unit-3 entry is selected.
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Category("TextureUnit03")]
        [System.ComponentModel.Description("Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation.")]
        public bool Texture2DGenerateMipmap_3 { get { return m_Texture2DGenerateMipmap_3.m_data; } set { m_Texture2DGenerateMipmap_3.m_data = value; } }

        /// <summary>
        /// A read returns m_Texture2DGenerateMipmap_4.m_data at that moment. Nothing is cached, so
        /// a later change to the field is seen on the next read.
        /// </summary>
        [System.ComponentModel.Category("TextureUnit04")]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Description("Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation.")]
        public bool Texture2DGenerateMipmap_4 { get { return m_Texture2DGenerateMipmap_4.m_data; } set { m_Texture2DGenerateMipmap_4.m_data = value; } }

        /// <summary>
        /// The category "TextureUnit05" groups Texture2DWrapT_5 with this property. Changing the
        /// spelling in either place would split them into separate groups.
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Category("TextureUnit05")]
        [System.ComponentModel.Description("Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation.")]
        public bool Texture2DGenerateMipmap_5 { get { return m_Texture2DGenerateMipmap_5.m_data; } set { m_Texture2DGenerateMipmap_5.m_data = value; } }

        /// <summary>
        /// Within a category, and in alphabetical view, Texture2DGenerateMipmap entries sort ahead
        /// of Texture2DWrapT entries because "G" precedes "W". The mipmap row therefore comes first
        /// for this unit and for every unit that has both wrappers.
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Category("TextureUnit06")]
        [System.ComponentModel.Description("Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation.")]
        public bool Texture2DGenerateMipmap_6 { get { return m_Texture2DGenerateMipmap_6.m_data; } set { m_Texture2DGenerateMipmap_6.m_data = value; } }

        /// <summary>
        /// The bool type is the only difference from the wrap-T pattern. The backing field,
        /// attribute set and naming follow the same per-unit rule.
        /// </summary>
        [System.ComponentModel.Category("TextureUnit07")]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Description("Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation.")]
        public bool Texture2DGenerateMipmap_7 { get { return m_Texture2DGenerateMipmap_7.m_data; } set { m_Texture2DGenerateMipmap_7.m_data = value; } }

        /// <summary>
        /// Nine mipmap wrappers are declared, covering units 0 through 8. Unit 8's wrapper reads
        /// and writes only m_Texture2DGenerateMipmap_8.m_data and shares the "TextureUnit08" group
        /// with Texture2DWrapT_8.
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Category("TextureUnit08")]
        [System.ComponentModel.Description("Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation.")]
        public bool Texture2DGenerateMipmap_8 { get { return m_Texture2DGenerateMipmap_8.m_data; } set { m_Texture2DGenerateMipmap_8.m_data = value; } }

    }

}
