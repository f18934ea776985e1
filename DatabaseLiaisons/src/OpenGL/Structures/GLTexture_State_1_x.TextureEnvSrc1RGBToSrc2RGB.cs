/*
 * Presents the OpenGL texture environment RGB source choices of single texture units as typed enum
 * properties. Each property is backed by a per-unit field whose m_data holds the raw 32-bit value.
 * Reads turn that integer into the enum by way of Int32, and writes store the enum's integer back
 * as UInt32, so a property and its field always describe the same setting. Component-model
 * attributes file each property under its texture unit, attach glTexEnv help text, and mark it
 * read-only for property browsers. Src1 properties here cover units 8 through 31, and Src2
 * properties cover units 0 through 27.
 */
using System;
using Database;
using System.ComponentModel;

namespace Database.Liaisons.OpenGL.Structures
{
    //http://en.wikipedia.org/wiki/Texture_mapping
    //http://www.khronos.org/opengles/sdk/docs/man/
    //http://www.khronos.org/registry/gles/specs/1.1/es_full_spec_1.1.12.pdf
    //http://www.opengl.org/sdk/docs/man/xhtml/glTexEnv.xml

    public partial class GLTexture_State_1_x : StateComponent  //State template
    {
 
     
        /// <summary>
        /// Category names carry a zero-padded two-digit unit number, so a property grid sorting
        /// categories alphabetically puts TextureUnit08 before TextureUnit10. The same number,
        /// unpadded, ends the property name and the backing field name. In every block here the
        /// three agree, and a grid groups purely by this string.
        /// </summary>
        [Category("TextureUnit08")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvSrc1RGB_type TextureEnvSrc1RGB_8
        {
            // The getter keeps no cached copy and makes no range check. Each read goes to m_data,
            // so a direct write to the field shows up at once. Any integer found there comes back
            // as an enum value, even one that names no defined member. For example, a stored 5
            // reads as the member whose value is 5 if there is one, and otherwise as an unnamed
            // (TextureEnvSrc1RGB_type)5.
            get { return (TextureEnvSrc1RGB_type)(Int32)m_TextureEnvSrc1RGB_8.m_data; }
            // Writing stores the enum's underlying integer converted to UInt32. C# lets an enum
            // hold any integer of its underlying type, so no value is rejected or clamped here.
            set { m_TextureEnvSrc1RGB_8.m_data = (UInt32)value; }
        }

        /// <summary>
        /// ReadOnly(true) only changes how component-model browsers such as a PropertyGrid offer
        /// the value for editing. Code can still assign through the setter.
        /// </summary>
        [Category("TextureUnit09")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvSrc1RGB_type TextureEnvSrc1RGB_9
        {
            // A value written through the setter reads back as the same enum member. The
            // enum-to-UInt32 and UInt32-to-Int32-to-enum conversions undo each other for any
            // non-negative value that fits in Int32; for example, writing a member worth 3 stores
            // 3, and reading 3 yields that member again.
            get { return (TextureEnvSrc1RGB_type)(Int32)m_TextureEnvSrc1RGB_9.m_data; }
            set { m_TextureEnvSrc1RGB_9.m_data = (UInt32)value; }
        }

        /// <summary>
        /// From unit 10 on, both digits of the number fill the two-character width. The padded
        /// category number and the unpadded name suffix therefore read the same.
        /// </summary>
        [Category("TextureUnit10")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvSrc1RGB_type TextureEnvSrc1RGB_10
        {
            // This getter reads only its own unit's field, m_TextureEnvSrc1RGB_10. No property
            // shares a backing field with another unit, so changing one unit leaves every other
            // unit's stored value alone.
            get { return (TextureEnvSrc1RGB_type)(Int32)m_TextureEnvSrc1RGB_10.m_data; }
            set { m_TextureEnvSrc1RGB_10.m_data = (UInt32)value; }
        }

        [Category("TextureUnit11")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvSrc1RGB_type TextureEnvSrc1RGB_11
        {
            get { return (TextureEnvSrc1RGB_type)(Int32)m_TextureEnvSrc1RGB_11.m_data; }
            set { m_TextureEnvSrc1RGB_11.m_data = (UInt32)value; }
        }

        /// <summary>
        /// Each block follows one fixed template: Category, Description and ReadOnly, then a getter
        /// and setter over the field with the same suffix. Adding a unit means copying a block and
        /// changing the number in the category, the property name, and the field named in both
        /// accessors.
        /// </summary>
        [Category("TextureUnit12")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvSrc1RGB_type TextureEnvSrc1RGB_12
        {
            // If the getter named a different unit's field than the setter, a write would land in
            // one unit and a read would come from another. Every block here keeps the two
            // accessors on the same field.
            get { return (TextureEnvSrc1RGB_type)(Int32)m_TextureEnvSrc1RGB_12.m_data; }
            set { m_TextureEnvSrc1RGB_12.m_data = (UInt32)value; }
        }

        [Category("TextureUnit13")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvSrc1RGB_type TextureEnvSrc1RGB_13
        {
            get { return (TextureEnvSrc1RGB_type)(Int32)m_TextureEnvSrc1RGB_13.m_data; }
            set { m_TextureEnvSrc1RGB_13.m_data = (UInt32)value; }
        }

        /// <summary>
        /// Every property shares the same Description string. A property grid shows it in its help
        /// pane when the property is selected, so the text carries no unit-specific information.
        /// </summary>
        [Category("TextureUnit14")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvSrc1RGB_type TextureEnvSrc1RGB_14
        {
            get { return (TextureEnvSrc1RGB_type)(Int32)m_TextureEnvSrc1RGB_14.m_data; }
            set { m_TextureEnvSrc1RGB_14.m_data = (UInt32)value; }
        }

        [Category("TextureUnit15")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvSrc1RGB_type TextureEnvSrc1RGB_15
        {
            // The Int32 step sits between the stored UInt32 and the enum. The conversion therefore
            // mirrors the setter's cast in reverse for the same range of values.
            get { return (TextureEnvSrc1RGB_type)(Int32)m_TextureEnvSrc1RGB_15.m_data; }
            set { m_TextureEnvSrc1RGB_15.m_data = (UInt32)value; }
        }

        [Category("TextureUnit16")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvSrc1RGB_type TextureEnvSrc1RGB_16
        {
            get { return (TextureEnvSrc1RGB_type)(Int32)m_TextureEnvSrc1RGB_16.m_data; }
            set { m_TextureEnvSrc1RGB_16.m_data = (UInt32)value; }
        }

        /// <summary>
        /// Unit numbers go past 15 here, and the category ordering still holds because every number
        /// is written with two digits.
        /// </summary>
        [Category("TextureUnit17")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvSrc1RGB_type TextureEnvSrc1RGB_17
        {
            get { return (TextureEnvSrc1RGB_type)(Int32)m_TextureEnvSrc1RGB_17.m_data; }
            set { m_TextureEnvSrc1RGB_17.m_data = (UInt32)value; }
        }

        [Category("TextureUnit18")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvSrc1RGB_type TextureEnvSrc1RGB_18
        {
            // A read returns whatever the field currently holds. That includes any value placed
            // there through m_data without passing through this setter.
            get { return (TextureEnvSrc1RGB_type)(Int32)m_TextureEnvSrc1RGB_18.m_data; }
            set { m_TextureEnvSrc1RGB_18.m_data = (UInt32)value; }
        }

        [Category("TextureUnit19")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvSrc1RGB_type TextureEnvSrc1RGB_19
        {
            get { return (TextureEnvSrc1RGB_type)(Int32)m_TextureEnvSrc1RGB_19.m_data; }
            set { m_TextureEnvSrc1RGB_19.m_data = (UInt32)value; }
        }

        [Category("TextureUnit20")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvSrc1RGB_type TextureEnvSrc1RGB_20
        {
            // The unit number in the name is the only thing that tells these properties apart. The
            // types, attributes and conversions are identical for every Src1 unit.
            get { return (TextureEnvSrc1RGB_type)(Int32)m_TextureEnvSrc1RGB_20.m_data; }
            set { m_TextureEnvSrc1RGB_20.m_data = (UInt32)value; }
        }

        [Category("TextureUnit21")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvSrc1RGB_type TextureEnvSrc1RGB_21
        {
            get { return (TextureEnvSrc1RGB_type)(Int32)m_TextureEnvSrc1RGB_21.m_data; }
            set { m_TextureEnvSrc1RGB_21.m_data = (UInt32)value; }
        }

        [Category("TextureUnit22")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvSrc1RGB_type TextureEnvSrc1RGB_22
        {
            get { return (TextureEnvSrc1RGB_type)(Int32)m_TextureEnvSrc1RGB_22.m_data; }
            set { m_TextureEnvSrc1RGB_22.m_data = (UInt32)value; }
        }

        [Category("TextureUnit23")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvSrc1RGB_type TextureEnvSrc1RGB_23
        {
            // Between units, the name suffix and the field suffix change in step with the
            // category. Here all three say 23.
            get { return (TextureEnvSrc1RGB_type)(Int32)m_TextureEnvSrc1RGB_23.m_data; }
            set { m_TextureEnvSrc1RGB_23.m_data = (UInt32)value; }
        }

        [Category("TextureUnit24")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvSrc1RGB_type TextureEnvSrc1RGB_24
        {
            get { return (TextureEnvSrc1RGB_type)(Int32)m_TextureEnvSrc1RGB_24.m_data; }
            set { m_TextureEnvSrc1RGB_24.m_data = (UInt32)value; }
        }

        [Category("TextureUnit25")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvSrc1RGB_type TextureEnvSrc1RGB_25
        {
            get { return (TextureEnvSrc1RGB_type)(Int32)m_TextureEnvSrc1RGB_25.m_data; }
            set { m_TextureEnvSrc1RGB_25.m_data = (UInt32)value; }
        }

        [Category("TextureUnit26")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvSrc1RGB_type TextureEnvSrc1RGB_26
        {
            get { return (TextureEnvSrc1RGB_type)(Int32)m_TextureEnvSrc1RGB_26.m_data; }
            set { m_TextureEnvSrc1RGB_26.m_data = (UInt32)value; }
        }

        [Category("TextureUnit27")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvSrc1RGB_type TextureEnvSrc1RGB_27
        {
            // Assigning a number that no member of TextureEnvSrc1RGB_type defines compiles when
            // written as an explicit cast, and it is stored unchanged.
            get { return (TextureEnvSrc1RGB_type)(Int32)m_TextureEnvSrc1RGB_27.m_data; }
            set { m_TextureEnvSrc1RGB_27.m_data = (UInt32)value; }
        }

        [Category("TextureUnit28")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvSrc1RGB_type TextureEnvSrc1RGB_28
        {
            get { return (TextureEnvSrc1RGB_type)(Int32)m_TextureEnvSrc1RGB_28.m_data; }
            set { m_TextureEnvSrc1RGB_28.m_data = (UInt32)value; }
        }

        [Category("TextureUnit29")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvSrc1RGB_type TextureEnvSrc1RGB_29
        {
            get { return (TextureEnvSrc1RGB_type)(Int32)m_TextureEnvSrc1RGB_29.m_data; }
            set { m_TextureEnvSrc1RGB_29.m_data = (UInt32)value; }
        }

        [Category("TextureUnit30")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvSrc1RGB_type TextureEnvSrc1RGB_30
        {
            get { return (TextureEnvSrc1RGB_type)(Int32)m_TextureEnvSrc1RGB_30.m_data; }
            set { m_TextureEnvSrc1RGB_30.m_data = (UInt32)value; }
        }

        /// <summary>
        /// Unit 31 is the last Src1 property in this class body. The block after it starts the Src2
        /// set again at unit 0.
        /// </summary>
        [Category("TextureUnit31")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvSrc1RGB_type TextureEnvSrc1RGB_31
        {
            // The setter for unit 31 writes only m_TextureEnvSrc1RGB_31.m_data, like every other
            // setter, which writes only its own unit's field.
            get { return (TextureEnvSrc1RGB_type)(Int32)m_TextureEnvSrc1RGB_31.m_data; }
            set { m_TextureEnvSrc1RGB_31.m_data = (UInt32)value; }
        }

        /// <summary>
        /// A grid groups by the Category string alone. Every property of this class tagged
        /// TextureUnit00 therefore appears under one heading, whichever source it describes.
        /// </summary>
        [Category("TextureUnit00")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvSrc2RGB_type TextureEnvSrc2RGB_0
        {
            // Src2 properties convert to TextureEnvSrc2RGB_type, not the Src1 enum. Because
            // distinct enum types need an explicit conversion in C#, a value read here cannot be
            // assigned to a Src1 property without a cast.
            get { return (TextureEnvSrc2RGB_type)(Int32)m_TextureEnvSrc2RGB_0.m_data; }
            // The Src2 setter stores into the matching m_TextureEnvSrc2RGB field. It uses the same
            // UInt32 conversion as the Src1 setters, so both sets share one storage form.
            set { m_TextureEnvSrc2RGB_0.m_data = (UInt32)value; }
        }

        [Category("TextureUnit01")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvSrc2RGB_type TextureEnvSrc2RGB_1
        {
            get { return (TextureEnvSrc2RGB_type)(Int32)m_TextureEnvSrc2RGB_1.m_data; }
            set { m_TextureEnvSrc2RGB_1.m_data = (UInt32)value; }
        }

        [Category("TextureUnit02")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvSrc2RGB_type TextureEnvSrc2RGB_2
        {
            get { return (TextureEnvSrc2RGB_type)(Int32)m_TextureEnvSrc2RGB_2.m_data; }
            set { m_TextureEnvSrc2RGB_2.m_data = (UInt32)value; }
        }

        [Category("TextureUnit03")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvSrc2RGB_type TextureEnvSrc2RGB_3
        {
            get { return (TextureEnvSrc2RGB_type)(Int32)m_TextureEnvSrc2RGB_3.m_data; }
            set { m_TextureEnvSrc2RGB_3.m_data = (UInt32)value; }
        }

        [Category("TextureUnit04")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvSrc2RGB_type TextureEnvSrc2RGB_4
        {
            get { return (TextureEnvSrc2RGB_type)(Int32)m_TextureEnvSrc2RGB_4.m_data; }
            set { m_TextureEnvSrc2RGB_4.m_data = (UInt32)value; }
        }

        [Category("TextureUnit05")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvSrc2RGB_type TextureEnvSrc2RGB_5
        {
            get { return (TextureEnvSrc2RGB_type)(Int32)m_TextureEnvSrc2RGB_5.m_data; }
            set { m_TextureEnvSrc2RGB_5.m_data = (UInt32)value; }
        }

        [Category("TextureUnit06")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvSrc2RGB_type TextureEnvSrc2RGB_6
        {
            get { return (TextureEnvSrc2RGB_type)(Int32)m_TextureEnvSrc2RGB_6.m_data; }
            set { m_TextureEnvSrc2RGB_6.m_data = (UInt32)value; }
        }

        /// <summary>
        /// Units 0 through 7 use the leading zero in their categories, which keeps them sorted
        /// ahead of units 10 and above.
        /// </summary>
        [Category("TextureUnit07")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvSrc2RGB_type TextureEnvSrc2RGB_7
        {
            get { return (TextureEnvSrc2RGB_type)(Int32)m_TextureEnvSrc2RGB_7.m_data; }
            set { m_TextureEnvSrc2RGB_7.m_data = (UInt32)value; }
        }

        /// <summary>
        /// The Src2 property for unit 8 sits under the same TextureUnit08 category as
        /// TextureEnvSrc1RGB_8. A grid therefore shows both sources of that unit together.
        /// </summary>
        [Category("TextureUnit08")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvSrc2RGB_type TextureEnvSrc2RGB_8
        {
            // As with Src1, a stored integer with no matching TextureEnvSrc2RGB_type member is
            // returned as an unnamed enum value rather than rejected.
            get { return (TextureEnvSrc2RGB_type)(Int32)m_TextureEnvSrc2RGB_8.m_data; }
            set { m_TextureEnvSrc2RGB_8.m_data = (UInt32)value; }
        }

        [Category("TextureUnit09")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvSrc2RGB_type TextureEnvSrc2RGB_9
        {
            get { return (TextureEnvSrc2RGB_type)(Int32)m_TextureEnvSrc2RGB_9.m_data; }
            set { m_TextureEnvSrc2RGB_9.m_data = (UInt32)value; }
        }

        [Category("TextureUnit10")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvSrc2RGB_type TextureEnvSrc2RGB_10
        {
            get { return (TextureEnvSrc2RGB_type)(Int32)m_TextureEnvSrc2RGB_10.m_data; }
            set { m_TextureEnvSrc2RGB_10.m_data = (UInt32)value; }
        }

        [Category("TextureUnit11")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvSrc2RGB_type TextureEnvSrc2RGB_11
        {
            get { return (TextureEnvSrc2RGB_type)(Int32)m_TextureEnvSrc2RGB_11.m_data; }
            set { m_TextureEnvSrc2RGB_11.m_data = (UInt32)value; }
        }

        [Category("TextureUnit12")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvSrc2RGB_type TextureEnvSrc2RGB_12
        {
            get { return (TextureEnvSrc2RGB_type)(Int32)m_TextureEnvSrc2RGB_12.m_data; }
            set { m_TextureEnvSrc2RGB_12.m_data = (UInt32)value; }
        }

        [Category("TextureUnit13")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvSrc2RGB_type TextureEnvSrc2RGB_13
        {
            // The suffix 13 appears in three places in this block, and a mismatch in any one would
            // make the grid file the property under a unit other than the one it changes.
            get { return (TextureEnvSrc2RGB_type)(Int32)m_TextureEnvSrc2RGB_13.m_data; }
            set { m_TextureEnvSrc2RGB_13.m_data = (UInt32)value; }
        }

        [Category("TextureUnit14")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvSrc2RGB_type TextureEnvSrc2RGB_14
        {
            get { return (TextureEnvSrc2RGB_type)(Int32)m_TextureEnvSrc2RGB_14.m_data; }
            set { m_TextureEnvSrc2RGB_14.m_data = (UInt32)value; }
        }

        [Category("TextureUnit15")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvSrc2RGB_type TextureEnvSrc2RGB_15
        {
            get { return (TextureEnvSrc2RGB_type)(Int32)m_TextureEnvSrc2RGB_15.m_data; }
            set { m_TextureEnvSrc2RGB_15.m_data = (UInt32)value; }
        }

        [Category("TextureUnit16")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvSrc2RGB_type TextureEnvSrc2RGB_16
        {
            get { return (TextureEnvSrc2RGB_type)(Int32)m_TextureEnvSrc2RGB_16.m_data; }
            set { m_TextureEnvSrc2RGB_16.m_data = (UInt32)value; }
        }

        [Category("TextureUnit17")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvSrc2RGB_type TextureEnvSrc2RGB_17
        {
            get { return (TextureEnvSrc2RGB_type)(Int32)m_TextureEnvSrc2RGB_17.m_data; }
            set { m_TextureEnvSrc2RGB_17.m_data = (UInt32)value; }
        }

        [Category("TextureUnit18")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvSrc2RGB_type TextureEnvSrc2RGB_18
        {
            // Reads convert through Int32 in the same way as every other getter, so values written
            // by the setter come back unchanged while they fit in Int32.
            get { return (TextureEnvSrc2RGB_type)(Int32)m_TextureEnvSrc2RGB_18.m_data; }
            set { m_TextureEnvSrc2RGB_18.m_data = (UInt32)value; }
        }

        [Category("TextureUnit19")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvSrc2RGB_type TextureEnvSrc2RGB_19
        {
            get { return (TextureEnvSrc2RGB_type)(Int32)m_TextureEnvSrc2RGB_19.m_data; }
            set { m_TextureEnvSrc2RGB_19.m_data = (UInt32)value; }
        }

        [Category("TextureUnit20")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvSrc2RGB_type TextureEnvSrc2RGB_20
        {
            get { return (TextureEnvSrc2RGB_type)(Int32)m_TextureEnvSrc2RGB_20.m_data; }
            set { m_TextureEnvSrc2RGB_20.m_data = (UInt32)value; }
        }

        [Category("TextureUnit21")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvSrc2RGB_type TextureEnvSrc2RGB_21
        {
            get { return (TextureEnvSrc2RGB_type)(Int32)m_TextureEnvSrc2RGB_21.m_data; }
            set { m_TextureEnvSrc2RGB_21.m_data = (UInt32)value; }
        }

        [Category("TextureUnit22")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvSrc2RGB_type TextureEnvSrc2RGB_22
        {
            get { return (TextureEnvSrc2RGB_type)(Int32)m_TextureEnvSrc2RGB_22.m_data; }
            set { m_TextureEnvSrc2RGB_22.m_data = (UInt32)value; }
        }

        [Category("TextureUnit23")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvSrc2RGB_type TextureEnvSrc2RGB_23
        {
            // Like every property here, this one keeps no state of its own. The stored value lives
            // entirely in m_TextureEnvSrc2RGB_23.m_data.
            get { return (TextureEnvSrc2RGB_type)(Int32)m_TextureEnvSrc2RGB_23.m_data; }
            set { m_TextureEnvSrc2RGB_23.m_data = (UInt32)value; }
        }

        [Category("TextureUnit24")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvSrc2RGB_type TextureEnvSrc2RGB_24
        {
            get { return (TextureEnvSrc2RGB_type)(Int32)m_TextureEnvSrc2RGB_24.m_data; }
            set { m_TextureEnvSrc2RGB_24.m_data = (UInt32)value; }
        }

        [Category("TextureUnit25")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvSrc2RGB_type TextureEnvSrc2RGB_25
        {
            get { return (TextureEnvSrc2RGB_type)(Int32)m_TextureEnvSrc2RGB_25.m_data; }
            set { m_TextureEnvSrc2RGB_25.m_data = (UInt32)value; }
        }

        [Category("TextureUnit26")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvSrc2RGB_type TextureEnvSrc2RGB_26
        {
            get { return (TextureEnvSrc2RGB_type)(Int32)m_TextureEnvSrc2RGB_26.m_data; }
            set { m_TextureEnvSrc2RGB_26.m_data = (UInt32)value; }
        }

        /// <summary>
        /// Unit 27 is the last Src2 property in this class body. Its Category, name and field all
        /// carry the same number, as they do for every unit before it.
        /// </summary>
        [Category("TextureUnit27")]
        [Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvSrc2RGB_type TextureEnvSrc2RGB_27
        {
            // The getter rebuilds the enum from the raw field on every call and does not validate
            // it.
            get { return (TextureEnvSrc2RGB_type)(Int32)m_TextureEnvSrc2RGB_27.m_data; }
            // The setter accepts any TextureEnvSrc2RGB_type value and overwrites the previous one
            // without comparing them.
            set { m_TextureEnvSrc2RGB_27.m_data = (UInt32)value; }
        }

    }
}
