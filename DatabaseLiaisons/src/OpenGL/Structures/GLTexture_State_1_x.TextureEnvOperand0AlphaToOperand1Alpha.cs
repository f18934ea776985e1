/*
 * Exposes the alpha operand settings of the fixed-function texture environment as typed properties
 * on the partial state class. The file holds two families: operand 0 alpha for units 10 through
 * 31, and operand 1 alpha for units 0 through 28. Each property is a thin view over the uint
 * m_data of its own numbered backing member. The getter casts the stored number to the enum type,
 * and the setter casts the enum back to uint and writes it straight through, so the backing member
 * holds all the state and the properties add none. The attributes only shape how a property grid
 * lists the values: grouped by texture unit and shown as read-only.
 */
using System.ComponentModel;



using System.Drawing.Design;


namespace Database.Liaisons.OpenGL.Structures
{
    public partial class GLTexture_State_1_x : StateComponent
    {
        /// <summary>
        /// ReadOnly(true) makes a property grid show the value greyed out and refuse edits typed
        /// into it. The public setter stays callable from code, so the attribute limits the grid
        /// only, not assignments made by other classes.
        /// </summary>
        [ReadOnly(true)]
        [Category("TextureUnit10"), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvOperand0Alpha_type TextureEnvOperand0Alpha_10
        {
            // An enum cast does not check its input. If m_data holds a number that matches no
            // named member, the getter returns an unnamed enum value instead of throwing, so
            // callers that switch over named members need a default branch.
            get { return (TextureEnvOperand0Alpha_type)m_TextureEnvOperand0Alpha_10.m_data; }
            // The setter neither validates nor raises any notification. The number lands in m_data
            // at once, so any later reader of m_TextureEnvOperand0Alpha_10 sees it immediately.
            set { m_TextureEnvOperand0Alpha_10.m_data = (uint)value; }
        }

        /// <summary>
        /// Here Category comes before ReadOnly, the reverse of most neighbours. Attribute order has
        /// no meaning in C#, so this property behaves exactly like the others.
        /// </summary>
        [Category("TextureUnit11"), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvOperand0Alpha_type TextureEnvOperand0Alpha_11
        {
            // Three numbers must agree in every block: the property suffix, the category unit, and
            // the backing member suffix, here all 11. If one were mismatched, the grid would show
            // one unit's value under another unit's heading.
            get { return (TextureEnvOperand0Alpha_type)m_TextureEnvOperand0Alpha_11.m_data; }
            // Writing through the property is the same as writing the backing member's m_data
            // directly. The two paths share one storage location and can never disagree.
            set { m_TextureEnvOperand0Alpha_11.m_data = (uint)value; }
        }

        /// <summary>
        /// Every property of a given unit uses the same category string. As a result,
        /// TextureEnvOperand0Alpha_12 and TextureEnvOperand1Alpha_12 appear together under the
        /// single heading TextureUnit12.
        /// </summary>
        [ReadOnly(true)]
        [Category("TextureUnit12"), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvOperand0Alpha_type TextureEnvOperand0Alpha_12
        {
            // Round trip: a member whose underlying value is 5 is stored as 5u and read back as
            // that same member, because both casts go through the same number.
            get { return (TextureEnvOperand0Alpha_type)m_TextureEnvOperand0Alpha_12.m_data; }
            set { m_TextureEnvOperand0Alpha_12.m_data = (uint)value; }
        }

        /// <summary>
        /// Category names are two-digit strings. A property grid sorts headings as text, so with
        /// padding TextureUnit09 sorts before TextureUnit10. Without the padding, TextureUnit10
        /// would sort ahead of TextureUnit2.
        /// </summary>
        [ReadOnly(true)]
        [Category("TextureUnit13"), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvOperand0Alpha_type TextureEnvOperand0Alpha_13
        {
            // The getter reads m_data on every call and caches nothing. A change made straight to
            // m_TextureEnvOperand0Alpha_13 shows up the next time the property is read.
            get { return (TextureEnvOperand0Alpha_type)m_TextureEnvOperand0Alpha_13.m_data; }
            set { m_TextureEnvOperand0Alpha_13.m_data = (uint)value; }
        }

        /// <summary>
        /// Unit 14 follows the same pattern: an enum view over its own backing member, shown
        /// read-only under its own unit heading.
        /// </summary>
        [ReadOnly(true)]
        [Category("TextureUnit14"), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvOperand0Alpha_type TextureEnvOperand0Alpha_14
        {
            // The return type is TextureEnvOperand0Alpha_type, not uint. Callers get the named
            // operand choices and do not have to handle raw numbers.
            get { return (TextureEnvOperand0Alpha_type)m_TextureEnvOperand0Alpha_14.m_data; }
            set { m_TextureEnvOperand0Alpha_14.m_data = (uint)value; }
        }

        /// <summary>
        /// A new unit needs a full block of the same shape: property, category and backing member,
        /// all carrying the matching unit number.
        /// </summary>
        [ReadOnly(true)]
        [Category("TextureUnit15"), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvOperand0Alpha_type TextureEnvOperand0Alpha_15
        {
            get { return (TextureEnvOperand0Alpha_type)m_TextureEnvOperand0Alpha_15.m_data; }
            // The cast to uint is done in the setter, not at the call site. Callers always pass
            // the enum type and never see the stored width.
            set { m_TextureEnvOperand0Alpha_15.m_data = (uint)value; }
        }

        /// <summary>
        /// The Description attribute holds the reference text that a property grid shows in its
        /// help pane when this entry is selected. It has no effect on the stored value.
        /// </summary>
        [ReadOnly(true)]
        [Category("TextureUnit16"), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvOperand0Alpha_type TextureEnvOperand0Alpha_16
        {
            get { return (TextureEnvOperand0Alpha_type)m_TextureEnvOperand0Alpha_16.m_data; }
            // Each setter touches exactly one backing member. Writing operand 0 alpha for unit 16
            // leaves every other unit and the operand 1 family unchanged.
            set { m_TextureEnvOperand0Alpha_16.m_data = (uint)value; }
        }

        /// <summary>
        /// Category again comes before ReadOnly here. The grid treats both orders the same way.
        /// </summary>
        [Category("TextureUnit17"), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvOperand0Alpha_type TextureEnvOperand0Alpha_17
        {
            get { return (TextureEnvOperand0Alpha_type)m_TextureEnvOperand0Alpha_17.m_data; }
            set { m_TextureEnvOperand0Alpha_17.m_data = (uint)value; }
        }

        /// <summary>
        /// Units 18 through 31 repeat the same accessor pair; only the numbers change.
        /// </summary>
        [ReadOnly(true)]
        [Category("TextureUnit18"), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvOperand0Alpha_type TextureEnvOperand0Alpha_18
        {
            get { return (TextureEnvOperand0Alpha_type)m_TextureEnvOperand0Alpha_18.m_data; }
            set { m_TextureEnvOperand0Alpha_18.m_data = (uint)value; }
        }

        /// <summary>
        /// The property name and the backing member name differ only by the m_ prefix. Searching
        /// for a unit's suffix therefore finds both at once.
        /// </summary>
        [ReadOnly(true)]
        [Category("TextureUnit19"), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvOperand0Alpha_type TextureEnvOperand0Alpha_19
        {
            get { return (TextureEnvOperand0Alpha_type)m_TextureEnvOperand0Alpha_19.m_data; }
            set { m_TextureEnvOperand0Alpha_19.m_data = (uint)value; }
        }

        /// <summary>
        /// Reaching 20 and beyond needs no special handling. The category string is already two
        /// digits, so TextureUnit20 sorts after TextureUnit19.
        /// </summary>
        [ReadOnly(true)]
        [Category("TextureUnit20"), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvOperand0Alpha_type TextureEnvOperand0Alpha_20
        {
            get { return (TextureEnvOperand0Alpha_type)m_TextureEnvOperand0Alpha_20.m_data; }
            set { m_TextureEnvOperand0Alpha_20.m_data = (uint)value; }
        }

        /// <summary>
        /// Read-only in the grid, writable from code, like every other property in this file.
        /// </summary>
        [ReadOnly(true)]
        [Category("TextureUnit21"), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvOperand0Alpha_type TextureEnvOperand0Alpha_21
        {
            get { return (TextureEnvOperand0Alpha_type)m_TextureEnvOperand0Alpha_21.m_data; }
            set { m_TextureEnvOperand0Alpha_21.m_data = (uint)value; }
        }

        /// <summary>
        /// The getter and setter use the same member, m_TextureEnvOperand0Alpha_22. Pointing either
        /// one at another member would break the round trip for this unit.
        /// </summary>
        [ReadOnly(true)]
        [Category("TextureUnit22"), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        public TextureEnvOperand0Alpha_type TextureEnvOperand0Alpha_22
        {
            get { return (TextureEnvOperand0Alpha_type)m_TextureEnvOperand0Alpha_22.m_data; }
            set { m_TextureEnvOperand0Alpha_22.m_data = (uint)value; }
        }

        /// <summary>
        /// Category comes first for units 23 through 31 as well. No behaviour depends on the order.
        /// </summary>
        [Category("TextureUnit23"), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvOperand0Alpha_type TextureEnvOperand0Alpha_23
        {
            get { return (TextureEnvOperand0Alpha_type)m_TextureEnvOperand0Alpha_23.m_data; }
            set { m_TextureEnvOperand0Alpha_23.m_data = (uint)value; }
        }

        /// <summary>
        /// Unit 24 is shown with the same grouping as the lower units, so its operand 0 alpha sits
        /// beside its operand 1 alpha in the grid.
        /// </summary>
        [Category("TextureUnit24"), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvOperand0Alpha_type TextureEnvOperand0Alpha_24
        {
            get { return (TextureEnvOperand0Alpha_type)m_TextureEnvOperand0Alpha_24.m_data; }
            set { m_TextureEnvOperand0Alpha_24.m_data = (uint)value; }
        }

        /// <summary>
        /// Repeated block for unit 25. Its value lives only in m_TextureEnvOperand0Alpha_25.
        /// </summary>
        [Category("TextureUnit25"), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvOperand0Alpha_type TextureEnvOperand0Alpha_25
        {
            get { return (TextureEnvOperand0Alpha_type)m_TextureEnvOperand0Alpha_25.m_data; }
            set { m_TextureEnvOperand0Alpha_25.m_data = (uint)value; }
        }

        /// <summary>
        /// Repeated block for unit 26. Its getter and setter convert through uint the same way as
        /// every other unit.
        /// </summary>
        [Category("TextureUnit26"), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvOperand0Alpha_type TextureEnvOperand0Alpha_26
        {
            get { return (TextureEnvOperand0Alpha_type)m_TextureEnvOperand0Alpha_26.m_data; }
            set { m_TextureEnvOperand0Alpha_26.m_data = (uint)value; }
        }

        /// <summary>
        /// Repeated block for unit 27. Reads are undefined-value tolerant, exactly as in the first
        /// operand 0 block.
        /// </summary>
        [Category("TextureUnit27"), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvOperand0Alpha_type TextureEnvOperand0Alpha_27
        {
            get { return (TextureEnvOperand0Alpha_type)m_TextureEnvOperand0Alpha_27.m_data; }
            set { m_TextureEnvOperand0Alpha_27.m_data = (uint)value; }
        }

        /// <summary>
        /// Repeated block for unit 28, the last unit that also has an operand 1 alpha property in
        /// this file.
        /// </summary>
        [Category("TextureUnit28"), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvOperand0Alpha_type TextureEnvOperand0Alpha_28
        {
            get { return (TextureEnvOperand0Alpha_type)m_TextureEnvOperand0Alpha_28.m_data; }
            set { m_TextureEnvOperand0Alpha_28.m_data = (uint)value; }
        }

        /// <summary>
        /// Units 29 through 31 appear in this file only for operand 0 alpha. Their headings
        /// therefore show that single operand entry from this file.
        /// </summary>
        [Category("TextureUnit29"), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvOperand0Alpha_type TextureEnvOperand0Alpha_29
        {
            get { return (TextureEnvOperand0Alpha_type)m_TextureEnvOperand0Alpha_29.m_data; }
            set { m_TextureEnvOperand0Alpha_29.m_data = (uint)value; }
        }

        /// <summary>
        /// Repeated block for unit 30, following the same cast-and-store pattern.
        /// </summary>
        [Category("TextureUnit30"), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvOperand0Alpha_type TextureEnvOperand0Alpha_30
        {
            get { return (TextureEnvOperand0Alpha_type)m_TextureEnvOperand0Alpha_30.m_data; }
            set { m_TextureEnvOperand0Alpha_30.m_data = (uint)value; }
        }

        /// <summary>
        /// Unit 31 ends the operand 0 family in this file. Its category string, TextureUnit31,
        /// still sorts correctly as text after TextureUnit30.
        /// </summary>
        [Category("TextureUnit31"), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvOperand0Alpha_type TextureEnvOperand0Alpha_31
        {
            get { return (TextureEnvOperand0Alpha_type)m_TextureEnvOperand0Alpha_31.m_data; }
            set { m_TextureEnvOperand0Alpha_31.m_data = (uint)value; }
        }

        /// <summary>
        /// The operand 1 alpha family starts here at unit 0. The category is padded to
        /// TextureUnit00 while the property suffix is plain _0, so for units 0 through 9 the name
        /// and the category differ in text but refer to the same unit.
        /// </summary>
        [Category("TextureUnit00"), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvOperand1Alpha_type TextureEnvOperand1Alpha_0
        {
            // This getter casts to TextureEnvOperand1Alpha_type, a different enum from the operand
            // 0 family. The same stored number may carry a different meaning here, so values
            // should not be copied between the families by raw number without checking both enums.
            get { return (TextureEnvOperand1Alpha_type)m_TextureEnvOperand1Alpha_0.m_data; }
            // The setter writes to m_TextureEnvOperand1Alpha_0, kept apart from any operand 0
            // member, so setting operand 1 never changes operand 0 for the same unit.
            set { m_TextureEnvOperand1Alpha_0.m_data = (uint)value; }
        }

        /// <summary>
        /// The category is padded TextureUnit01 while the property suffix is _1, following the same
        /// rule as unit 0.
        /// </summary>
        [Category("TextureUnit01"), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvOperand1Alpha_type TextureEnvOperand1Alpha_1
        {
            get { return (TextureEnvOperand1Alpha_type)m_TextureEnvOperand1Alpha_1.m_data; }
            set { m_TextureEnvOperand1Alpha_1.m_data = (uint)value; }
        }

        /// <summary>
        /// Unit 2 follows the same enum view over m_data, read-only in the grid.
        /// </summary>
        [Category("TextureUnit02"), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvOperand1Alpha_type TextureEnvOperand1Alpha_2
        {
            get { return (TextureEnvOperand1Alpha_type)m_TextureEnvOperand1Alpha_2.m_data; }
            set { m_TextureEnvOperand1Alpha_2.m_data = (uint)value; }
        }

        /// <summary>
        /// Unit 3 repeats the pattern. Under the TextureUnit03 heading the grid lists this entry
        /// with any others sharing that category.
        /// </summary>
        [Category("TextureUnit03"), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvOperand1Alpha_type TextureEnvOperand1Alpha_3
        {
            get { return (TextureEnvOperand1Alpha_type)m_TextureEnvOperand1Alpha_3.m_data; }
            set { m_TextureEnvOperand1Alpha_3.m_data = (uint)value; }
        }

        /// <summary>
        /// Unit 4: as in the rest of the file, the getter does not check that the stored number
        /// names a member.
        /// </summary>
        [Category("TextureUnit04"), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvOperand1Alpha_type TextureEnvOperand1Alpha_4
        {
            get { return (TextureEnvOperand1Alpha_type)m_TextureEnvOperand1Alpha_4.m_data; }
            set { m_TextureEnvOperand1Alpha_4.m_data = (uint)value; }
        }

        /// <summary>
        /// Unit 5: a direct write through to its own backing member, with no side effects.
        /// </summary>
        [Category("TextureUnit05"), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvOperand1Alpha_type TextureEnvOperand1Alpha_5
        {
            get { return (TextureEnvOperand1Alpha_type)m_TextureEnvOperand1Alpha_5.m_data; }
            set { m_TextureEnvOperand1Alpha_5.m_data = (uint)value; }
        }

        /// <summary>
        /// Unit 6 repeats the pattern, with the category padded to two digits.
        /// </summary>
        [Category("TextureUnit06"), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvOperand1Alpha_type TextureEnvOperand1Alpha_6
        {
            get { return (TextureEnvOperand1Alpha_type)m_TextureEnvOperand1Alpha_6.m_data; }
            set { m_TextureEnvOperand1Alpha_6.m_data = (uint)value; }
        }

        /// <summary>
        /// Unit 7 repeats the pattern, with the category padded to two digits.
        /// </summary>
        [Category("TextureUnit07"), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvOperand1Alpha_type TextureEnvOperand1Alpha_7
        {
            get { return (TextureEnvOperand1Alpha_type)m_TextureEnvOperand1Alpha_7.m_data; }
            set { m_TextureEnvOperand1Alpha_7.m_data = (uint)value; }
        }

        /// <summary>
        /// Unit 8 repeats the pattern, with the category padded to two digits.
        /// </summary>
        [Category("TextureUnit08"), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvOperand1Alpha_type TextureEnvOperand1Alpha_8
        {
            get { return (TextureEnvOperand1Alpha_type)m_TextureEnvOperand1Alpha_8.m_data; }
            set { m_TextureEnvOperand1Alpha_8.m_data = (uint)value; }
        }

        /// <summary>
        /// Unit 9 is the last padded single-digit category. From unit 10 on, the category number
        /// and the property suffix read alike.
        /// </summary>
        [Category("TextureUnit09"), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvOperand1Alpha_type TextureEnvOperand1Alpha_9
        {
            get { return (TextureEnvOperand1Alpha_type)m_TextureEnvOperand1Alpha_9.m_data; }
            set { m_TextureEnvOperand1Alpha_9.m_data = (uint)value; }
        }

        /// <summary>
        /// From here on, the operand 1 headings are the same strings used by the operand 0 block
        /// for each unit. Each pair therefore shares one heading in the grid.
        /// </summary>
        [Category("TextureUnit10"), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvOperand1Alpha_type TextureEnvOperand1Alpha_10
        {
            get { return (TextureEnvOperand1Alpha_type)m_TextureEnvOperand1Alpha_10.m_data; }
            set { m_TextureEnvOperand1Alpha_10.m_data = (uint)value; }
        }

        /// <summary>
        /// Unit 11: the suffix, category and backing member all carry 11.
        /// </summary>
        [Category("TextureUnit11"), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvOperand1Alpha_type TextureEnvOperand1Alpha_11
        {
            get { return (TextureEnvOperand1Alpha_type)m_TextureEnvOperand1Alpha_11.m_data; }
            set { m_TextureEnvOperand1Alpha_11.m_data = (uint)value; }
        }

        /// <summary>
        /// Unit 12: shares the TextureUnit12 heading with TextureEnvOperand0Alpha_12.
        /// </summary>
        [Category("TextureUnit12"), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvOperand1Alpha_type TextureEnvOperand1Alpha_12
        {
            get { return (TextureEnvOperand1Alpha_type)m_TextureEnvOperand1Alpha_12.m_data; }
            set { m_TextureEnvOperand1Alpha_12.m_data = (uint)value; }
        }

        [Category("TextureUnit13"), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvOperand1Alpha_type TextureEnvOperand1Alpha_13
        {
            get { return (TextureEnvOperand1Alpha_type)m_TextureEnvOperand1Alpha_13.m_data; }
            set { m_TextureEnvOperand1Alpha_13.m_data = (uint)value; }
        }

        /// <summary>
        /// Unit 14: the same cast pair as unit 0, over its own backing member.
        /// </summary>
        [Category("TextureUnit14"), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvOperand1Alpha_type TextureEnvOperand1Alpha_14
        {
            get { return (TextureEnvOperand1Alpha_type)m_TextureEnvOperand1Alpha_14.m_data; }
            set { m_TextureEnvOperand1Alpha_14.m_data = (uint)value; }
        }

        [Category("TextureUnit15"), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvOperand1Alpha_type TextureEnvOperand1Alpha_15
        {
            get { return (TextureEnvOperand1Alpha_type)m_TextureEnvOperand1Alpha_15.m_data; }
            set { m_TextureEnvOperand1Alpha_15.m_data = (uint)value; }
        }

        /// <summary>
        /// Unit 16: a read-only grid entry with a code-writable setter.
        /// </summary>
        [Category("TextureUnit16"), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvOperand1Alpha_type TextureEnvOperand1Alpha_16
        {
            get { return (TextureEnvOperand1Alpha_type)m_TextureEnvOperand1Alpha_16.m_data; }
            set { m_TextureEnvOperand1Alpha_16.m_data = (uint)value; }
        }

        [Category("TextureUnit17"), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvOperand1Alpha_type TextureEnvOperand1Alpha_17
        {
            get { return (TextureEnvOperand1Alpha_type)m_TextureEnvOperand1Alpha_17.m_data; }
            set { m_TextureEnvOperand1Alpha_17.m_data = (uint)value; }
        }

        /// <summary>
        /// Unit 18: the same layout, with attribute order matching the rest of the operand 1
        /// family.
        /// </summary>
        [Category("TextureUnit18"), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvOperand1Alpha_type TextureEnvOperand1Alpha_18
        {
            get { return (TextureEnvOperand1Alpha_type)m_TextureEnvOperand1Alpha_18.m_data; }
            set { m_TextureEnvOperand1Alpha_18.m_data = (uint)value; }
        }

        [Category("TextureUnit19"), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvOperand1Alpha_type TextureEnvOperand1Alpha_19
        {
            get { return (TextureEnvOperand1Alpha_type)m_TextureEnvOperand1Alpha_19.m_data; }
            set { m_TextureEnvOperand1Alpha_19.m_data = (uint)value; }
        }

        /// <summary>
        /// Unit 20: the two-digit category keeps text sorting in numeric order.
        /// </summary>
        [Category("TextureUnit20"), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvOperand1Alpha_type TextureEnvOperand1Alpha_20
        {
            get { return (TextureEnvOperand1Alpha_type)m_TextureEnvOperand1Alpha_20.m_data; }
            set { m_TextureEnvOperand1Alpha_20.m_data = (uint)value; }
        }

        [Category("TextureUnit21"), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvOperand1Alpha_type TextureEnvOperand1Alpha_21
        {
            get { return (TextureEnvOperand1Alpha_type)m_TextureEnvOperand1Alpha_21.m_data; }
            set { m_TextureEnvOperand1Alpha_21.m_data = (uint)value; }
        }

        /// <summary>
        /// Unit 22: the getter and setter both refer to m_TextureEnvOperand1Alpha_22.
        /// </summary>
        [Category("TextureUnit22"), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvOperand1Alpha_type TextureEnvOperand1Alpha_22
        {
            get { return (TextureEnvOperand1Alpha_type)m_TextureEnvOperand1Alpha_22.m_data; }
            set { m_TextureEnvOperand1Alpha_22.m_data = (uint)value; }
        }

        [Category("TextureUnit23"), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvOperand1Alpha_type TextureEnvOperand1Alpha_23
        {
            get { return (TextureEnvOperand1Alpha_type)m_TextureEnvOperand1Alpha_23.m_data; }
            set { m_TextureEnvOperand1Alpha_23.m_data = (uint)value; }
        }

        /// <summary>
        /// Unit 24: the same enum view as every other operand 1 property.
        /// </summary>
        [Category("TextureUnit24"), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvOperand1Alpha_type TextureEnvOperand1Alpha_24
        {
            get { return (TextureEnvOperand1Alpha_type)m_TextureEnvOperand1Alpha_24.m_data; }
            set { m_TextureEnvOperand1Alpha_24.m_data = (uint)value; }
        }

        [Category("TextureUnit25"), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvOperand1Alpha_type TextureEnvOperand1Alpha_25
        {
            get { return (TextureEnvOperand1Alpha_type)m_TextureEnvOperand1Alpha_25.m_data; }
            set { m_TextureEnvOperand1Alpha_25.m_data = (uint)value; }
        }

        /// <summary>
        /// Unit 26: the same enum view, stored only in its backing member's m_data.
        /// </summary>
        [Category("TextureUnit26"), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvOperand1Alpha_type TextureEnvOperand1Alpha_26
        {
            get { return (TextureEnvOperand1Alpha_type)m_TextureEnvOperand1Alpha_26.m_data; }
            set { m_TextureEnvOperand1Alpha_26.m_data = (uint)value; }
        }

        [Category("TextureUnit27"), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvOperand1Alpha_type TextureEnvOperand1Alpha_27
        {
            get { return (TextureEnvOperand1Alpha_type)m_TextureEnvOperand1Alpha_27.m_data; }
            set { m_TextureEnvOperand1Alpha_27.m_data = (uint)value; }
        }

        /// <summary>
        /// Unit 28 is the last operand 1 alpha property in this file, and its heading is shared
        /// with TextureEnvOperand0Alpha_28.
        /// </summary>
        [Category("TextureUnit28"), Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
        [ReadOnly(true)]
        public TextureEnvOperand1Alpha_type TextureEnvOperand1Alpha_28
        {
            // As in every block, an unnamed stored number comes back as an unnamed
            // TextureEnvOperand1Alpha_type value, not as an exception.
            get { return (TextureEnvOperand1Alpha_type)m_TextureEnvOperand1Alpha_28.m_data; }
            // The final setter, like the rest, writes straight into m_data with no checks, so any
            // caller can store any enum value here despite the read-only grid display.
            set { m_TextureEnvOperand1Alpha_28.m_data = (uint)value; }
        }
    }
}
