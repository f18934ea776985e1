/*
 * Exposes per-texture-unit environment values of GLTexture_State_1_x to a Windows Forms property
 * grid: RGB scale for units 23 to 31, alpha scale for units 0 to 31, and the point-sprite
 * coordinate replacement flag for units 0 to 25. Each property passes reads and writes straight to
 * the m_data field of its own backing member. The backing members hold the state and the
 * properties hold none. Attributes on each property decide where and how the grid shows it: the
 * category string picks the unit heading, the description fills the help pane, and ReadOnly locks
 * the row. No accessor calls another, so no call order is required.
 */
namespace Database.Liaisons.OpenGL.Structures
{
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.Windows.Forms;

    using Microsoft.Win32.SafeHandles;


    using Database;
    using DBCommon;

    using FrameFileManaged;
    using Database.Liaisons.OpenGL.Structures;

    public partial class GLTexture_State_1_x : StateComponent
    {
        /// <summary>
        /// Category names pad the unit index to two digits because the property grid orders
        /// category headings by their text. With "TextureUnit2" and "TextureUnit10", unit 10 would
        /// be listed before unit 2. Keep the two-digit form for every unit so the headings run in
        /// numeric order from 00 to 31.
        /// </summary>
        [CategoryAttribute("TextureUnit23"), DescriptionAttribute("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml"), ReadOnly(true)]
        public uint TextureEnvRGBScale_23
        {
            // The getter reads the backing member's m_data on every call. The grid shows whatever
            // that member holds when the grid last refreshed.
            get { return this.m_TextureEnvRGBScale_23.m_data; }
            // ReadOnly(true) only stops the property grid from offering an editor for this row.
            // The setter is still public and writes straight into the backing member, so code can
            // still change the shown value.
            set { this.m_TextureEnvRGBScale_23.m_data = value; }
        }


        /// <summary>
        /// A unit's RGB scale, alpha scale and point-sprite flag all use the same category string,
        /// so the grid gathers them under one heading per unit. If the string differs in any
        /// character, including case, that unit is split across two headings.
        /// </summary>
        [CategoryAttribute("TextureUnit24"), DescriptionAttribute("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml"), ReadOnly(true)]
        public uint TextureEnvRGBScale_24
        {
            // There is no conversion or range check here. Any uint held in m_data, zero included,
            // is shown exactly as stored.
            get { return this.m_TextureEnvRGBScale_24.m_data; }
            // Assigning here changes only the stored number. Nothing in this setter notifies the
            // grid, so a grid already showing unit 24 keeps the old text until it refreshes and
            // calls the getter again.
            set { this.m_TextureEnvRGBScale_24.m_data = value; }
        }


        /// <summary>
        /// Attribute arguments must be compile-time constants, so the category cannot be built from
        /// the unit index at run time. Each property spells out its own string. A copy-and-paste
        /// slip, such as leaving "TextureUnit24" here, would quietly move this row under unit 24.
        /// </summary>
        [CategoryAttribute("TextureUnit25"), DescriptionAttribute("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml"), ReadOnly(true)]
        public uint TextureEnvRGBScale_25
        {
            // The property grid calls this getter for every visible row each time it builds or
            // refreshes its rows. A plain field read keeps that repeated call cheap.
            get { return this.m_TextureEnvRGBScale_25.m_data; }
            // The assigned uint is a value type, so the setter stores a copy. Later changes to the
            // caller's variable do not reach m_data.
            set { this.m_TextureEnvRGBScale_25.m_data = value; }
        }


        /// <summary>
        /// The two-digit padding holds only up to unit 99. Compare "TextureUnit100" with
        /// "TextureUnit11": the first difference is at the thirteenth character, where '0' sorts
        /// before '1', so unit 100 would be listed between 10 and 11.
        /// </summary>
        [CategoryAttribute("TextureUnit26"), DescriptionAttribute("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml"), ReadOnly(true)]
        public uint TextureEnvRGBScale_26
        {
            // There is no Browsable(false) attribute, so the grid lists this row by default. The
            // row label is the property name itself because no DisplayName attribute is given.
            get { return this.m_TextureEnvRGBScale_26.m_data; }
            // The setter accepts any uint from 0 up to 4294967295 with no clamp or validation, so
            // the caller decides which values make sense.
            set { this.m_TextureEnvRGBScale_26.m_data = value; }
        }


        /// <summary>
        /// Every row in this class carries the same description text. The grid's help pane
        /// therefore shows the same text whichever unit or setting is selected, and cannot tell the
        /// rows apart.
        /// </summary>
        [CategoryAttribute("TextureUnit27"), DescriptionAttribute("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml"), ReadOnly(true)]
        public uint TextureEnvRGBScale_27
        {
            // The grid turns the uint into text with its standard unsigned converter. A stored 4
            // appears as "4", and values above int.MaxValue still appear as their full unsigned
            // number.
            get { return this.m_TextureEnvRGBScale_27.m_data; }
            set { this.m_TextureEnvRGBScale_27.m_data = value; }
        }


        /// <summary>
        /// The heading a row lands in depends only on this string, not on where the property is
        /// declared. Moving the declaration elsewhere in the class does not change the display.
        /// </summary>
        [CategoryAttribute("TextureUnit28"), DescriptionAttribute("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml"), ReadOnly(true)]
        public uint TextureEnvRGBScale_28
        {
            get { return this.m_TextureEnvRGBScale_28.m_data; }
            set { this.m_TextureEnvRGBScale_28.m_data = value; }
        }


        /// <summary>
        /// Headings are compared character by character. For "TextureUnit29" against
        /// "TextureUnit30" the first difference is '2' against '3', so unit 29 is listed first, as
        /// numeric order requires.
        /// </summary>
        [CategoryAttribute("TextureUnit29"), DescriptionAttribute("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml"), ReadOnly(true)]
        public uint TextureEnvRGBScale_29
        {
            get { return this.m_TextureEnvRGBScale_29.m_data; }
            set { this.m_TextureEnvRGBScale_29.m_data = value; }
        }


        /// <summary>
        /// ReadOnly(true) also makes the property descriptor report IsReadOnly as true. Any other
        /// component that inspects properties through TypeDescriptor therefore sees this row as not
        /// editable too.
        /// </summary>
        [CategoryAttribute("TextureUnit30"), DescriptionAttribute("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml"), ReadOnly(true)]
        public uint TextureEnvRGBScale_30
        {
            get { return this.m_TextureEnvRGBScale_30.m_data; }
            set { this.m_TextureEnvRGBScale_30.m_data = value; }
        }


        /// <summary>
        /// Unit 31 is the last RGB scale row here. Its category matches the alpha scale row for
        /// unit 31, so both sit under one heading.
        /// </summary>
        [CategoryAttribute("TextureUnit31"), DescriptionAttribute("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml"), ReadOnly(true)]
        public uint TextureEnvRGBScale_31
        {
            // Like every accessor in this class, this getter reads only the m_data of its own
            // backing member. No accessor touches another unit's member, so units never affect
            // each other through these properties.
            get { return this.m_TextureEnvRGBScale_31.m_data; }
            set { this.m_TextureEnvRGBScale_31.m_data = value; }
        }



        /// <summary>
        /// The alpha scale properties repeat the layout of the RGB scale ones: one category per
        /// unit index, the same description and read-only flag, and a uint read straight from
        /// m_data. Only the category text is padded. The property name suffix stays unpadded ("_0",
        /// not "_00") because it plays no part in the heading order.
        /// </summary>
        [CategoryAttribute("TextureUnit00"), DescriptionAttribute("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml"), ReadOnly(true)]
        public uint TextureEnvAlphaScale_0
        {
            // Inside a unit heading, the grid's default categorized-alphabetical sort orders rows
            // by property name. That puts alpha scale first, then the point-sprite flag, then RGB
            // scale, whatever order the properties are declared in.
            get { return this.m_TextureEnvAlphaScale_0.m_data; }
            // The same as the RGB scale setters: the grid will not call this, but code can, and
            // the new value replaces m_data directly.
            set { this.m_TextureEnvAlphaScale_0.m_data = value; }
        }


        /// <summary>
        /// In the grid's alphabetical view the headings are dropped and rows sort by property name,
        /// and there the unpadded suffix does matter. "TextureEnvAlphaScale_1" is followed by "_10"
        /// through "_19" before "_2", because '1' sorts before '2'.
        /// </summary>
        [CategoryAttribute("TextureUnit01"), DescriptionAttribute("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml"), ReadOnly(true)]
        public uint TextureEnvAlphaScale_1
        {
            // The getter supplies no default. A value that was never written shows as whatever
            // m_data holds at that moment, and zero is not marked as unset.
            get { return this.m_TextureEnvAlphaScale_1.m_data; }
            set { this.m_TextureEnvAlphaScale_1.m_data = value; }
        }


        /// <summary>
        /// The category suffix here is "02" while the property suffix is "_2". The two are written
        /// separately, so changing one never updates the other.
        /// </summary>
        [CategoryAttribute("TextureUnit02"), DescriptionAttribute("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml"), ReadOnly(true)]
        public uint TextureEnvAlphaScale_2
        {
            get { return this.m_TextureEnvAlphaScale_2.m_data; }
            set { this.m_TextureEnvAlphaScale_2.m_data = value; }
        }


        /// <summary>
        /// Alpha scale rows differ from RGB scale rows only in the backing member they touch. A
        /// property that pointed at the wrong member would show another setting's value under a
        /// correct-looking label.
        /// </summary>
        [CategoryAttribute("TextureUnit03"), DescriptionAttribute("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml"), ReadOnly(true)]
        public uint TextureEnvAlphaScale_3
        {
            get { return this.m_TextureEnvAlphaScale_3.m_data; }
            set { this.m_TextureEnvAlphaScale_3.m_data = value; }
        }


        /// <summary>
        /// Dropping the leading zero here, as "TextureUnit4", would place this heading after
        /// "TextureUnit31", since '4' sorts after '3' at the twelfth character.
        /// </summary>
        [CategoryAttribute("TextureUnit04"), DescriptionAttribute("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml"), ReadOnly(true)]
        public uint TextureEnvAlphaScale_4
        {
            get { return this.m_TextureEnvAlphaScale_4.m_data; }
            set { this.m_TextureEnvAlphaScale_4.m_data = value; }
        }


        /// <summary>
        /// A category string that repeated another unit's string, such as a second "TextureUnit04",
        /// would fail neither at compile time nor at run time. The row would simply appear under
        /// that other heading.
        /// </summary>
        [CategoryAttribute("TextureUnit05"), DescriptionAttribute("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml"), ReadOnly(true)]
        public uint TextureEnvAlphaScale_5
        {
            get { return this.m_TextureEnvAlphaScale_5.m_data; }
            set { this.m_TextureEnvAlphaScale_5.m_data = value; }
        }


        /// <summary>
        /// The read-only flag applies to one property at a time. Leaving it off one row would make
        /// only that row editable in the grid, and the setter below would then receive the user's
        /// input.
        /// </summary>
        [CategoryAttribute("TextureUnit06"), DescriptionAttribute("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml"), ReadOnly(true)]
        public uint TextureEnvAlphaScale_6
        {
            get { return this.m_TextureEnvAlphaScale_6.m_data; }
            set { this.m_TextureEnvAlphaScale_6.m_data = value; }
        }


        [CategoryAttribute("TextureUnit07"), DescriptionAttribute("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml"), ReadOnly(true)]
        public uint TextureEnvAlphaScale_7
        {
            get { return this.m_TextureEnvAlphaScale_7.m_data; }
            set { this.m_TextureEnvAlphaScale_7.m_data = value; }
        }


        [CategoryAttribute("TextureUnit08"), DescriptionAttribute("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml"), ReadOnly(true)]
        public uint TextureEnvAlphaScale_8
        {
            get { return this.m_TextureEnvAlphaScale_8.m_data; }
            set { this.m_TextureEnvAlphaScale_8.m_data = value; }
        }


        [CategoryAttribute("TextureUnit09"), DescriptionAttribute("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml"), ReadOnly(true)]
        public uint TextureEnvAlphaScale_9
        {
            // The getter returns the current value, not a snapshot taken when the object was
            // created, so reopening the grid always reflects the latest write.
            get { return this.m_TextureEnvAlphaScale_9.m_data; }
            set { this.m_TextureEnvAlphaScale_9.m_data = value; }
        }


        /// <summary>
        /// From unit 10 on, the index already has two digits. These names sort correctly next to
        /// the padded ones before them only because units 00 to 09 carry the leading zero.
        /// </summary>
        [CategoryAttribute("TextureUnit10"), DescriptionAttribute("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml"), ReadOnly(true)]
        public uint TextureEnvAlphaScale_10
        {
            get { return this.m_TextureEnvAlphaScale_10.m_data; }
            set { this.m_TextureEnvAlphaScale_10.m_data = value; }
        }


        [CategoryAttribute("TextureUnit11"), DescriptionAttribute("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml"), ReadOnly(true)]
        public uint TextureEnvAlphaScale_11
        {
            // Each accessor pair reads and writes the same member, so a value set through the
            // property is exactly the value read back. There is no rounding or conversion in
            // between.
            get { return this.m_TextureEnvAlphaScale_11.m_data; }
            set { this.m_TextureEnvAlphaScale_11.m_data = value; }
        }


        [CategoryAttribute("TextureUnit12"), DescriptionAttribute("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml"), ReadOnly(true)]
        public uint TextureEnvAlphaScale_12
        {
            get { return this.m_TextureEnvAlphaScale_12.m_data; }
            set { this.m_TextureEnvAlphaScale_12.m_data = value; }
        }


        [CategoryAttribute("TextureUnit13"), DescriptionAttribute("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml"), ReadOnly(true)]
        public uint TextureEnvAlphaScale_13
        {
            get { return this.m_TextureEnvAlphaScale_13.m_data; }
            set { this.m_TextureEnvAlphaScale_13.m_data = value; }
        }


        [CategoryAttribute("TextureUnit14"), DescriptionAttribute("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml"), ReadOnly(true)]
        public uint TextureEnvAlphaScale_14
        {
            get { return this.m_TextureEnvAlphaScale_14.m_data; }
            set { this.m_TextureEnvAlphaScale_14.m_data = value; }
        }


        [CategoryAttribute("TextureUnit15"), DescriptionAttribute("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml"), ReadOnly(true)]
        public uint TextureEnvAlphaScale_15
        {
            // Like the other rows, this one gives the grid no custom editor or type converter. The
            // grid uses its defaults for uint, and the row stays a plain number.
            get { return this.m_TextureEnvAlphaScale_15.m_data; }
            set { this.m_TextureEnvAlphaScale_15.m_data = value; }
        }


        [CategoryAttribute("TextureUnit16"), DescriptionAttribute("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml"), ReadOnly(true)]
        public uint TextureEnvAlphaScale_16
        {
            get { return this.m_TextureEnvAlphaScale_16.m_data; }
            set { this.m_TextureEnvAlphaScale_16.m_data = value; }
        }


        [CategoryAttribute("TextureUnit17"), DescriptionAttribute("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml"), ReadOnly(true)]
        public uint TextureEnvAlphaScale_17
        {
            get { return this.m_TextureEnvAlphaScale_17.m_data; }
            set { this.m_TextureEnvAlphaScale_17.m_data = value; }
        }


        [CategoryAttribute("TextureUnit18"), DescriptionAttribute("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml"), ReadOnly(true)]
        public uint TextureEnvAlphaScale_18
        {
            get { return this.m_TextureEnvAlphaScale_18.m_data; }
            set { this.m_TextureEnvAlphaScale_18.m_data = value; }
        }


        [CategoryAttribute("TextureUnit19"), DescriptionAttribute("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml"), ReadOnly(true)]
        public uint TextureEnvAlphaScale_19
        {
            get { return this.m_TextureEnvAlphaScale_19.m_data; }
            set { this.m_TextureEnvAlphaScale_19.m_data = value; }
        }


        [CategoryAttribute("TextureUnit20"), DescriptionAttribute("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml"), ReadOnly(true)]
        public uint TextureEnvAlphaScale_20
        {
            // Reading this property never changes state, so the grid may call it on every repaint
            // without side effects.
            get { return this.m_TextureEnvAlphaScale_20.m_data; }
            set { this.m_TextureEnvAlphaScale_20.m_data = value; }
        }


        [CategoryAttribute("TextureUnit21"), DescriptionAttribute("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml"), ReadOnly(true)]
        public uint TextureEnvAlphaScale_21
        {
            get { return this.m_TextureEnvAlphaScale_21.m_data; }
            set { this.m_TextureEnvAlphaScale_21.m_data = value; }
        }
        
        /// <summary>
        /// The category must stay "TextureUnit22" so that this row joins the RGB scale and
        /// point-sprite rows of the same unit.
        /// </summary>
        [CategoryAttribute("TextureUnit22"), DescriptionAttribute("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml"), ReadOnly(true)]
        public uint TextureEnvAlphaScale_22
        {
            // No setter here checks alpha scale against RGB scale for the same unit. Each is
            // stored on its own, and the two can hold unrelated values.
            get { return this.m_TextureEnvAlphaScale_22.m_data; }
            set { this.m_TextureEnvAlphaScale_22.m_data = value; }
        }


        /// <summary>
        /// This is the same category string as TextureEnvRGBScale_23 above, so both rows appear
        /// under one "TextureUnit23" heading rather than two.
        /// </summary>
        [CategoryAttribute("TextureUnit23"), DescriptionAttribute("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml"), ReadOnly(true)]
        public uint TextureEnvAlphaScale_23
        {
            get { return this.m_TextureEnvAlphaScale_23.m_data; }
            set { this.m_TextureEnvAlphaScale_23.m_data = value; }
        }


        [CategoryAttribute("TextureUnit24"), DescriptionAttribute("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml"), ReadOnly(true)]
        public uint TextureEnvAlphaScale_24
        {
            // The setter overwrites m_data every time, even with the value already stored, so a
            // write is never skipped as redundant.
            get { return this.m_TextureEnvAlphaScale_24.m_data; }
            set { this.m_TextureEnvAlphaScale_24.m_data = value; }
        }


        [CategoryAttribute("TextureUnit25"), DescriptionAttribute("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml"), ReadOnly(true)]
        public uint TextureEnvAlphaScale_25
        {
            get { return this.m_TextureEnvAlphaScale_25.m_data; }
            set { this.m_TextureEnvAlphaScale_25.m_data = value; }
        }


        [CategoryAttribute("TextureUnit26"), DescriptionAttribute("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml"), ReadOnly(true)]
        public uint TextureEnvAlphaScale_26
        {
            get { return this.m_TextureEnvAlphaScale_26.m_data; }
            set { this.m_TextureEnvAlphaScale_26.m_data = value; }
        }


        [CategoryAttribute("TextureUnit27"), DescriptionAttribute("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml"), ReadOnly(true)]
        public uint TextureEnvAlphaScale_27
        {
            // The alpha scale for unit 27 shares its heading with TextureEnvRGBScale_27, declared
            // earlier. The grid merges the two rows by their matching category text.
            get { return this.m_TextureEnvAlphaScale_27.m_data; }
            set { this.m_TextureEnvAlphaScale_27.m_data = value; }
        }


        [CategoryAttribute("TextureUnit28"), DescriptionAttribute("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml"), ReadOnly(true)]
        public uint TextureEnvAlphaScale_28
        {
            get { return this.m_TextureEnvAlphaScale_28.m_data; }
            set { this.m_TextureEnvAlphaScale_28.m_data = value; }
        }


        [CategoryAttribute("TextureUnit29"), DescriptionAttribute("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml"), ReadOnly(true)]
        public uint TextureEnvAlphaScale_29
        {
            get { return this.m_TextureEnvAlphaScale_29.m_data; }
            set { this.m_TextureEnvAlphaScale_29.m_data = value; }
        }


        [CategoryAttribute("TextureUnit30"), DescriptionAttribute("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml"), ReadOnly(true)]
        public uint TextureEnvAlphaScale_30
        {
            // A value written here reaches the backing member at once. No pending or batched state
            // sits between the property and m_data.
            get { return this.m_TextureEnvAlphaScale_30.m_data; }
            set { this.m_TextureEnvAlphaScale_30.m_data = value; }
        }


        /// <summary>
        /// Unit 31 is the highest index. The category headings therefore run from TextureUnit00 to
        /// TextureUnit31, 32 in all.
        /// </summary>
        [CategoryAttribute("TextureUnit31"), DescriptionAttribute("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml"), ReadOnly(true)]
        public uint TextureEnvAlphaScale_31
        {
            // Unit 31 is still within the two-digit range, so its heading needs no extra padding
            // to sort after "TextureUnit30".
            get { return this.m_TextureEnvAlphaScale_31.m_data; }
            set { this.m_TextureEnvAlphaScale_31.m_data = value; }
        }







        /// <summary>
        /// The point-sprite coordinate replacement is exposed as a bool, so the grid shows it
        /// through its standard boolean display as True or False. ReadOnly(true) keeps the grid
        /// from offering the drop-down to change it.
        /// </summary>
        [CategoryAttribute("TextureUnit00"), DescriptionAttribute("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml"), ReadOnly(true)]
        public bool TextureEnvPointSpriteCoordinateReplace_0
        {
            // A plain bool has only two values to show. The grid has no third display that would
            // tell a flag that was not captured apart from one captured as false.
            get { return this.m_TextureEnvPointSpriteCoordinateReplace_0.m_data; }
            // As with the scale setters, this write bypasses the grid's read-only flag and goes
            // straight into m_data.
            set { this.m_TextureEnvPointSpriteCoordinateReplace_0.m_data = value; }
        }
        

        /// <summary>
        /// The grid picks up each unit's flag only through this per-unit property and its category
        /// string. Renaming the property changes the row label; changing the category moves the row
        /// to another heading.
        /// </summary>
        [CategoryAttribute("TextureUnit01"), DescriptionAttribute("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml"), ReadOnly(true)]
        public bool TextureEnvPointSpriteCoordinateReplace_1
        {
            // The flag is stored as a bool in m_data, so only two states can be read back. Setting
            // the same value twice leaves the stored flag as it was.
            get { return this.m_TextureEnvPointSpriteCoordinateReplace_1.m_data; }
            set { this.m_TextureEnvPointSpriteCoordinateReplace_1.m_data = value; }
        }


        [CategoryAttribute("TextureUnit02"), DescriptionAttribute("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml"), ReadOnly(true)]
        public bool TextureEnvPointSpriteCoordinateReplace_2
        {
            // Changing this property's type from bool would change how the grid displays the row.
            // The grid picks its converter from the property type, not from m_data.
            get { return this.m_TextureEnvPointSpriteCoordinateReplace_2.m_data; }
            set { this.m_TextureEnvPointSpriteCoordinateReplace_2.m_data = value; }
        }


        [CategoryAttribute("TextureUnit03"), DescriptionAttribute("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml"), ReadOnly(true)]
        public bool TextureEnvPointSpriteCoordinateReplace_3
        {
            get { return this.m_TextureEnvPointSpriteCoordinateReplace_3.m_data; }
            set { this.m_TextureEnvPointSpriteCoordinateReplace_3.m_data = value; }
        }


        [CategoryAttribute("TextureUnit04"), DescriptionAttribute("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml"), ReadOnly(true)]
        public bool TextureEnvPointSpriteCoordinateReplace_4
        {
            get { return this.m_TextureEnvPointSpriteCoordinateReplace_4.m_data; }
            set { this.m_TextureEnvPointSpriteCoordinateReplace_4.m_data = value; }
        }


        [CategoryAttribute("TextureUnit05"), DescriptionAttribute("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml"), ReadOnly(true)]
        public bool TextureEnvPointSpriteCoordinateReplace_5
        {
            get { return this.m_TextureEnvPointSpriteCoordinateReplace_5.m_data; }
            set { this.m_TextureEnvPointSpriteCoordinateReplace_5.m_data = value; }
        }


        [CategoryAttribute("TextureUnit06"), DescriptionAttribute("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml"), ReadOnly(true)]
        public bool TextureEnvPointSpriteCoordinateReplace_6
        {
            // Each unit's flag lives in its own member. Setting unit 6's flag leaves every other
            // unit's flag as it was.
            get { return this.m_TextureEnvPointSpriteCoordinateReplace_6.m_data; }
            set { this.m_TextureEnvPointSpriteCoordinateReplace_6.m_data = value; }
        }


        [CategoryAttribute("TextureUnit07"), DescriptionAttribute("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml"), ReadOnly(true)]
        public bool TextureEnvPointSpriteCoordinateReplace_7
        {
            get { return this.m_TextureEnvPointSpriteCoordinateReplace_7.m_data; }
            set { this.m_TextureEnvPointSpriteCoordinateReplace_7.m_data = value; }
        }


        [CategoryAttribute("TextureUnit08"), DescriptionAttribute("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml"), ReadOnly(true)]
        public bool TextureEnvPointSpriteCoordinateReplace_8
        {
            get { return this.m_TextureEnvPointSpriteCoordinateReplace_8.m_data; }
            set { this.m_TextureEnvPointSpriteCoordinateReplace_8.m_data = value; }
        }


        [CategoryAttribute("TextureUnit09"), DescriptionAttribute("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml"), ReadOnly(true)]
        public bool TextureEnvPointSpriteCoordinateReplace_9
        {
            // The getter passes m_data through unchanged, so the row shows False exactly when the
            // stored bool is false.
            get { return this.m_TextureEnvPointSpriteCoordinateReplace_9.m_data; }
            set { this.m_TextureEnvPointSpriteCoordinateReplace_9.m_data = value; }
        }


        [CategoryAttribute("TextureUnit10"), DescriptionAttribute("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml"), ReadOnly(true)]
        public bool TextureEnvPointSpriteCoordinateReplace_10
        {
            // From "TextureUnit10" on, the category uses both digits without padding. This flag
            // row joins the unit 10 heading by exact match of that string.
            get { return this.m_TextureEnvPointSpriteCoordinateReplace_10.m_data; }
            set { this.m_TextureEnvPointSpriteCoordinateReplace_10.m_data = value; }
        }


        [CategoryAttribute("TextureUnit11"), DescriptionAttribute("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml"), ReadOnly(true)]
        public bool TextureEnvPointSpriteCoordinateReplace_11
        {
            get { return this.m_TextureEnvPointSpriteCoordinateReplace_11.m_data; }
            set { this.m_TextureEnvPointSpriteCoordinateReplace_11.m_data = value; }
        }


        [CategoryAttribute("TextureUnit12"), DescriptionAttribute("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml"), ReadOnly(true)]
        public bool TextureEnvPointSpriteCoordinateReplace_12
        {
            get { return this.m_TextureEnvPointSpriteCoordinateReplace_12.m_data; }
            set { this.m_TextureEnvPointSpriteCoordinateReplace_12.m_data = value; }
        }


        [CategoryAttribute("TextureUnit13"), DescriptionAttribute("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml"), ReadOnly(true)]
        public bool TextureEnvPointSpriteCoordinateReplace_13
        {
            get { return this.m_TextureEnvPointSpriteCoordinateReplace_13.m_data; }
            set { this.m_TextureEnvPointSpriteCoordinateReplace_13.m_data = value; }
        }


        [CategoryAttribute("TextureUnit14"), DescriptionAttribute("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml"), ReadOnly(true)]
        public bool TextureEnvPointSpriteCoordinateReplace_14
        {
            get { return this.m_TextureEnvPointSpriteCoordinateReplace_14.m_data; }
            set { this.m_TextureEnvPointSpriteCoordinateReplace_14.m_data = value; }
        }


        [CategoryAttribute("TextureUnit15"), DescriptionAttribute("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml"), ReadOnly(true)]
        public bool TextureEnvPointSpriteCoordinateReplace_15
        {
            // In the grid's alphabetical view this row sorts after
            // "TextureEnvPointSpriteCoordinateReplace_1" and "_10" through "_14", and before "_16"
            // and "_2".
            get { return this.m_TextureEnvPointSpriteCoordinateReplace_15.m_data; }
            set { this.m_TextureEnvPointSpriteCoordinateReplace_15.m_data = value; }
        }


        [CategoryAttribute("TextureUnit16"), DescriptionAttribute("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml"), ReadOnly(true)]
        public bool TextureEnvPointSpriteCoordinateReplace_16
        {
            get { return this.m_TextureEnvPointSpriteCoordinateReplace_16.m_data; }
            set { this.m_TextureEnvPointSpriteCoordinateReplace_16.m_data = value; }
        }


        [CategoryAttribute("TextureUnit17"), DescriptionAttribute("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml"), ReadOnly(true)]
        public bool TextureEnvPointSpriteCoordinateReplace_17
        {
            get { return this.m_TextureEnvPointSpriteCoordinateReplace_17.m_data; }
            set { this.m_TextureEnvPointSpriteCoordinateReplace_17.m_data = value; }
        }


        [CategoryAttribute("TextureUnit18"), DescriptionAttribute("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml"), ReadOnly(true)]
        public bool TextureEnvPointSpriteCoordinateReplace_18
        {
            // Like the other flags, this setter accepts either value at any time. It does not
            // check any other state of the unit before storing the flag.
            get { return this.m_TextureEnvPointSpriteCoordinateReplace_18.m_data; }
            set { this.m_TextureEnvPointSpriteCoordinateReplace_18.m_data = value; }
        }


        [CategoryAttribute("TextureUnit19"), DescriptionAttribute("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml"), ReadOnly(true)]
        public bool TextureEnvPointSpriteCoordinateReplace_19
        {
            get { return this.m_TextureEnvPointSpriteCoordinateReplace_19.m_data; }
            set { this.m_TextureEnvPointSpriteCoordinateReplace_19.m_data = value; }
        }


        [CategoryAttribute("TextureUnit20"), DescriptionAttribute("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml"), ReadOnly(true)]
        public bool TextureEnvPointSpriteCoordinateReplace_20
        {
            get { return this.m_TextureEnvPointSpriteCoordinateReplace_20.m_data; }
            set { this.m_TextureEnvPointSpriteCoordinateReplace_20.m_data = value; }
        }


        [CategoryAttribute("TextureUnit21"), DescriptionAttribute("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml"), ReadOnly(true)]
        public bool TextureEnvPointSpriteCoordinateReplace_21
        {
            get { return this.m_TextureEnvPointSpriteCoordinateReplace_21.m_data; }
            set { this.m_TextureEnvPointSpriteCoordinateReplace_21.m_data = value; }
        }


        [CategoryAttribute("TextureUnit22"), DescriptionAttribute("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml"), ReadOnly(true)]
        public bool TextureEnvPointSpriteCoordinateReplace_22
        {
            get { return this.m_TextureEnvPointSpriteCoordinateReplace_22.m_data; }
            set { this.m_TextureEnvPointSpriteCoordinateReplace_22.m_data = value; }
        }


        /// <summary>
        /// This shares "TextureUnit23" with the RGB and alpha scale rows for unit 23, so all three
        /// appear together.
        /// </summary>
        [CategoryAttribute("TextureUnit23"), DescriptionAttribute("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml"), ReadOnly(true)]
        public bool TextureEnvPointSpriteCoordinateReplace_23
        {
            get { return this.m_TextureEnvPointSpriteCoordinateReplace_23.m_data; }
            set { this.m_TextureEnvPointSpriteCoordinateReplace_23.m_data = value; }
        }


        [CategoryAttribute("TextureUnit24"), DescriptionAttribute("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml"), ReadOnly(true)]
        public bool TextureEnvPointSpriteCoordinateReplace_24
        {
            // The unit 24 flag sits under the same heading as TextureEnvRGBScale_24 and
            // TextureEnvAlphaScale_24, since all three use "TextureUnit24".
            get { return this.m_TextureEnvPointSpriteCoordinateReplace_24.m_data; }
            set { this.m_TextureEnvPointSpriteCoordinateReplace_24.m_data = value; }
        }


        [CategoryAttribute("TextureUnit25"), DescriptionAttribute("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml"), ReadOnly(true)]
        public bool TextureEnvPointSpriteCoordinateReplace_25
        {
            // The getter returns m_data without caching, so a later write through the setter shows
            // after the grid's next refresh.
            get { return this.m_TextureEnvPointSpriteCoordinateReplace_25.m_data; }
            // Like every setter here, it returns nothing to the caller. Assigning a bool to the
            // bool m_data needs no conversion.
            set { this.m_TextureEnvPointSpriteCoordinateReplace_25.m_data = value; }
        }
    }
}
