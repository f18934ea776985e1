/*
 * Exposes OpenGL texture state for each texture unit as typed, read-only PropertyGrid entries: the
 * magnification filter for units 2 through 31 and the S wrap mode for units 0 through 7. No
 * property has storage of its own. Each getter reads the m_data of the matching
 * m_Texture2DMagFilter_N or m_Texture2DWrapS_N field and casts it through int to the enum. Each
 * setter casts the enum back through int to uint and writes it into that same m_data. The Category
 * attribute groups the entries by unit, so a unit's filter and wrap settings sit under one
 * heading, and the Description text fills the grid's help pane. No call order is needed, because
 * every read reflects whatever the field holds at that moment.
 */
using System;


using System.ComponentModel;
using System.Windows.Forms;

using Database;
using Database.Liaisons;
using Database.Liaisons.OpenGL.Structures;
using DBCommon;
using uint32 = System.UInt32;
using uchar = System.Byte;


using ThreeD;

using FrameElementsManaged;
using FrameFileManaged;
using Database.Liaisons.OpenGL.Structures;








namespace Database.Liaisons.OpenGL.Structures
{
//#####################################	DATABASE OPENGL (Frame 3.x) Component Database.Liaisons.OpenGL.Structures

//#####################################	Lib	StateComponent

//#####################################	Lib	GLTexture_State_2_x

//#####################################################################

    #region		GLTexture_State_2_x


    public partial class GLTexture_State_2_x: StateComponent //-------------------------------------
	{


    #region		PROPERTIES







            /// <summary>
            /// The number 2 must match in three places: the property suffix, the backing field
            /// m_Texture2DMagFilter_2 and the category TextureUnit02. Nothing checks that they
            /// agree. A block copied with one stale number still compiles, and the grid then shows
            /// one unit's filter under another unit's heading.
            /// </summary>
            [ReadOnly( true )]
            [Category( "TextureUnit02" )]
            [Description( "GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping." )]
            public Texture2DMagFilter_type Texture2DMagFilter_2
            {
                // The getter keeps no cache and does no validation; it reads m_data fresh and
                // converts it. C# enum casts accept any integer, so a stored 7 comes back as
                // (Texture2DMagFilter_type)7 even if no member has that value. The grid then
                // prints the digits 7 instead of a member name.
                get
                { return (Texture2DMagFilter_type)(int)m_Texture2DMagFilter_2.m_data; }

                // The setter reverses the getter: enum to int, then int to uint, written into
                // m_Texture2DMagFilter_2.m_data. It raises no change event and checks nothing. An
                // open PropertyGrid shows the new value only after its next refresh, and an enum
                // value with no named member is stored as is.
                set
                { m_Texture2DMagFilter_2.m_data = (uint)(int)value; }
            }


            /// <summary>
            /// ReadOnly(true) only affects editors such as PropertyGrid, which show the value but
            /// refuse edits; code can still call the setter. Removing the attribute would let users
            /// change unit 3's filter from the grid, and their choice would go straight into
            /// m_Texture2DMagFilter_3.m_data.
            /// </summary>
            [ReadOnly( true )]
            [Category( "TextureUnit03" )]
            [Description( "GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping." )]
            public Texture2DMagFilter_type Texture2DMagFilter_3
            {
                // Worked trace: an m_data of 42 becomes int 42 and then
                // (Texture2DMagFilter_type)42. Values from 0 to int.MaxValue pass through
                // unchanged. If m_data is a uint above int.MaxValue, the unchecked int step wraps
                // it to a negative number.
                get
                { return (Texture2DMagFilter_type)(int)m_Texture2DMagFilter_3.m_data; }

                // Because the intermediate type is int, a negative enum value survives a round
                // trip when m_data holds a uint. In the default unchecked context, -1 becomes
                // 4294967295 on the way in and turns back into int -1 in the getter.
                set
                { m_Texture2DMagFilter_3.m_data = (uint)(int)value; }
            }


            /// <summary>
            /// In categorized view the grid sorts headings as text, so the two-digit padding keeps
            /// units in numeric order. TextureUnit04 sorts before TextureUnit10, while an unpadded
            /// TextureUnit4 would sort after TextureUnit30.
            /// </summary>
            [ReadOnly( true )]
            [Category( "TextureUnit04" )]
            [Description( "GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping." )]
            public Texture2DMagFilter_type Texture2DMagFilter_4
            {
                // Every read goes straight to the field. If any other member writes
                // m_Texture2DMagFilter_4.m_data, the next read here returns the new mode without
                // any notification.
                get
                { return (Texture2DMagFilter_type)(int)m_Texture2DMagFilter_4.m_data; }

                // If the assembly is built with checked arithmetic, a negative enum value makes
                // the uint step throw OverflowException, and m_data keeps its old number. In the
                // default unchecked build, the same value wraps silently.
                set
                { m_Texture2DMagFilter_4.m_data = (uint)(int)value; }
            }


            /// <summary>
            /// The same Description string is repeated for every unit's filter property. Attribute
            /// arguments must be constant expressions, so sharing the text would need a const
            /// string. As written, changing the help means editing every copy from unit 2 to unit
            /// 31.
            /// </summary>
            [ReadOnly( true )]
            [Category( "TextureUnit05" )]
            [Description( "GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping." )]
            public Texture2DMagFilter_type Texture2DMagFilter_5
            {
                // If m_Texture2DMagFilter_5 is a reference type left null, this read throws
                // NullReferenceException, and the grid shows an error in place of the value.
                get
                { return (Texture2DMagFilter_type)(int)m_Texture2DMagFilter_5.m_data; }

                set
                { m_Texture2DMagFilter_5.m_data = (uint)(int)value; }
            }


            /// <summary>
            /// Units 2 through 7 each have both a Texture2DMagFilter and a Texture2DWrapS property
            /// tagged with the same category. Under TextureUnit06 the grid therefore lists both
            /// rows together, ordered by property name within the heading.
            /// </summary>
            [ReadOnly( true )]
            [Category( "TextureUnit06" )]
            [Description( "GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping." )]
            public Texture2DMagFilter_type Texture2DMagFilter_6
            {
                get
                { return (Texture2DMagFilter_type)(int)m_Texture2DMagFilter_6.m_data; }

                set
                { m_Texture2DMagFilter_6.m_data = (uint)(int)value; }
            }


            /// <summary>
            /// No DisplayName attribute is given, so the grid labels the row with the raw property
            /// name Texture2DMagFilter_7. Renaming the property changes that label.
            /// </summary>
            [ReadOnly( true )]
            [Category( "TextureUnit07" )]
            [Description( "GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping." )]
            public Texture2DMagFilter_type Texture2DMagFilter_7
            {
                // Under checked arithmetic, the int cast throws OverflowException when m_data is a
                // uint above int.MaxValue. The grid then shows an error rather than a value.
                get
                { return (Texture2DMagFilter_type)(int)m_Texture2DMagFilter_7.m_data; }

                set
                { m_Texture2DMagFilter_7.m_data = (uint)(int)value; }
            }


            /// <summary>
            /// The "\n\n" in the help text puts a blank line between the two mode explanations when
            /// the grid's help pane shows them.
            /// </summary>
            [ReadOnly( true )]
            [Category( "TextureUnit08" )]
            [Description( "GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping." )]
            public Texture2DMagFilter_type Texture2DMagFilter_8
            {
                get
                { return (Texture2DMagFilter_type)(int)m_Texture2DMagFilter_8.m_data; }

                set
                { m_Texture2DMagFilter_8.m_data = (uint)(int)value; }
            }


            [ReadOnly( true )]
            [Category( "TextureUnit09" )]
            [Description( "GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping." )]
            public Texture2DMagFilter_type Texture2DMagFilter_9
            {
                get
                { return (Texture2DMagFilter_type)(int)m_Texture2DMagFilter_9.m_data; }

                set
                { m_Texture2DMagFilter_9.m_data = (uint)(int)value; }
            }


            /// <summary>
            /// The grid finds these rows by reflecting over public properties. The public modifier
            /// is therefore what puts the unit 10 filter on screen; making it internal or private
            /// hides the row.
            /// </summary>
            [ReadOnly( true )]
            [Category( "TextureUnit10" )]
            [Description( "GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping." )]
            public Texture2DMagFilter_type Texture2DMagFilter_10
            {
                get
                { return (Texture2DMagFilter_type)(int)m_Texture2DMagFilter_10.m_data; }

                set
                { m_Texture2DMagFilter_10.m_data = (uint)(int)value; }
            }


            [ReadOnly( true )]
            [Category( "TextureUnit11" )]
            [Description( "GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping." )]
            public Texture2DMagFilter_type Texture2DMagFilter_11
            {
                // An m_data of zero reads back as enum value 0. That is whichever member is
                // declared as 0, or the bare digit 0 if no member is.
                get
                { return (Texture2DMagFilter_type)(int)m_Texture2DMagFilter_11.m_data; }

                set
                { m_Texture2DMagFilter_11.m_data = (uint)(int)value; }
            }


            [ReadOnly( true )]
            [Category( "TextureUnit12" )]
            [Description( "GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping." )]
            public Texture2DMagFilter_type Texture2DMagFilter_12
            {
                get
                { return (Texture2DMagFilter_type)(int)m_Texture2DMagFilter_12.m_data; }

                set
                { m_Texture2DMagFilter_12.m_data = (uint)(int)value; }
            }


            [ReadOnly( true )]
            [Category( "TextureUnit13" )]
            [Description( "GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping." )]
            public Texture2DMagFilter_type Texture2DMagFilter_13
            {
                get
                { return (Texture2DMagFilter_type)(int)m_Texture2DMagFilter_13.m_data; }

                set
                { m_Texture2DMagFilter_13.m_data = (uint)(int)value; }
            }


            [ReadOnly( true )]
            [Category( "TextureUnit14" )]
            [Description( "GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping." )]
            public Texture2DMagFilter_type Texture2DMagFilter_14
            {
                get
                { return (Texture2DMagFilter_type)(int)m_Texture2DMagFilter_14.m_data; }

                set
                { m_Texture2DMagFilter_14.m_data = (uint)(int)value; }
            }


            [ReadOnly( true )]
            [Category( "TextureUnit15" )]
            [Description( "GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping." )]
            public Texture2DMagFilter_type Texture2DMagFilter_15
            {
                get
                { return (Texture2DMagFilter_type)(int)m_Texture2DMagFilter_15.m_data; }

                set
                { m_Texture2DMagFilter_15.m_data = (uint)(int)value; }
            }


            /// <summary>
            /// In alphabetical view categories are ignored, and the unpadded suffixes sort as text.
            /// Texture2DMagFilter_16 lands after Texture2DMagFilter_15, but Texture2DMagFilter_2
            /// lands after Texture2DMagFilter_19, so units do not appear in numeric order there.
            /// </summary>
            [ReadOnly( true )]
            [Category( "TextureUnit16" )]
            [Description( "GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping." )]
            public Texture2DMagFilter_type Texture2DMagFilter_16
            {
                get
                { return (Texture2DMagFilter_type)(int)m_Texture2DMagFilter_16.m_data; }

                set
                { m_Texture2DMagFilter_16.m_data = (uint)(int)value; }
            }


            [ReadOnly( true )]
            [Category( "TextureUnit17" )]
            [Description( "GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping." )]
            public Texture2DMagFilter_type Texture2DMagFilter_17
            {
                get
                { return (Texture2DMagFilter_type)(int)m_Texture2DMagFilter_17.m_data; }

                set
                { m_Texture2DMagFilter_17.m_data = (uint)(int)value; }
            }


            [ReadOnly( true )]
            [Category( "TextureUnit18" )]
            [Description( "GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping." )]
            public Texture2DMagFilter_type Texture2DMagFilter_18
            {
                get
                { return (Texture2DMagFilter_type)(int)m_Texture2DMagFilter_18.m_data; }

                set
                { m_Texture2DMagFilter_18.m_data = (uint)(int)value; }
            }


            [ReadOnly( true )]
            [Category( "TextureUnit19" )]
            [Description( "GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping." )]
            public Texture2DMagFilter_type Texture2DMagFilter_19
            {
                get
                { return (Texture2DMagFilter_type)(int)m_Texture2DMagFilter_19.m_data; }

                set
                { m_Texture2DMagFilter_19.m_data = (uint)(int)value; }
            }


            [ReadOnly( true )]
            [Category( "TextureUnit20" )]
            [Description( "GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping." )]
            public Texture2DMagFilter_type Texture2DMagFilter_20
            {
                get
                { return (Texture2DMagFilter_type)(int)m_Texture2DMagFilter_20.m_data; }

                set
                { m_Texture2DMagFilter_20.m_data = (uint)(int)value; }
            }


            [ReadOnly( true )]
            [Category( "TextureUnit21" )]
            [Description( "GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping." )]
            public Texture2DMagFilter_type Texture2DMagFilter_21
            {
                get
                { return (Texture2DMagFilter_type)(int)m_Texture2DMagFilter_21.m_data; }

                set
                { m_Texture2DMagFilter_21.m_data = (uint)(int)value; }
            }


            [ReadOnly( true )]
            [Category( "TextureUnit22" )]
            [Description( "GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping." )]
            public Texture2DMagFilter_type Texture2DMagFilter_22
            {
                get
                { return (Texture2DMagFilter_type)(int)m_Texture2DMagFilter_22.m_data; }

                set
                { m_Texture2DMagFilter_22.m_data = (uint)(int)value; }
            }


            [ReadOnly( true )]
            [Category( "TextureUnit23" )]
            [Description( "GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping." )]
            public Texture2DMagFilter_type Texture2DMagFilter_23
            {
                get
                { return (Texture2DMagFilter_type)(int)m_Texture2DMagFilter_23.m_data; }

                set
                { m_Texture2DMagFilter_23.m_data = (uint)(int)value; }
            }


            /// <summary>
            /// When several objects are selected, the grid calls this getter on each of them. If
            /// their stored numbers differ, the cell is left blank, because the grid shows a value
            /// only when all the selected objects agree.
            /// </summary>
            [ReadOnly( true )]
            [Category( "TextureUnit24" )]
            [Description( "GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping." )]
            public Texture2DMagFilter_type Texture2DMagFilter_24
            {
                get
                { return (Texture2DMagFilter_type)(int)m_Texture2DMagFilter_24.m_data; }

                set
                { m_Texture2DMagFilter_24.m_data = (uint)(int)value; }
            }


            [ReadOnly( true )]
            [Category( "TextureUnit25" )]
            [Description( "GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping." )]
            public Texture2DMagFilter_type Texture2DMagFilter_25
            {
                get
                { return (Texture2DMagFilter_type)(int)m_Texture2DMagFilter_25.m_data; }

                set
                { m_Texture2DMagFilter_25.m_data = (uint)(int)value; }
            }


            [ReadOnly( true )]
            [Category( "TextureUnit26" )]
            [Description( "GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping." )]
            public Texture2DMagFilter_type Texture2DMagFilter_26
            {
                get
                { return (Texture2DMagFilter_type)(int)m_Texture2DMagFilter_26.m_data; }

                set
                { m_Texture2DMagFilter_26.m_data = (uint)(int)value; }
            }


            [ReadOnly( true )]
            [Category( "TextureUnit27" )]
            [Description( "GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping." )]
            public Texture2DMagFilter_type Texture2DMagFilter_27
            {
                get
                { return (Texture2DMagFilter_type)(int)m_Texture2DMagFilter_27.m_data; }

                set
                { m_Texture2DMagFilter_27.m_data = (uint)(int)value; }
            }


            /// <summary>
            /// No locking is done. When m_data is a 32-bit integer, the runtime makes aligned reads
            /// and writes of it atomic. A grid reading on the UI thread while another thread calls
            /// the setter therefore sees either the old number or the new one, never a mix.
            /// </summary>
            [ReadOnly( true )]
            [Category( "TextureUnit28" )]
            [Description( "GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping." )]
            public Texture2DMagFilter_type Texture2DMagFilter_28
            {
                get
                { return (Texture2DMagFilter_type)(int)m_Texture2DMagFilter_28.m_data; }

                set
                { m_Texture2DMagFilter_28.m_data = (uint)(int)value; }
            }


            [ReadOnly( true )]
            [Category( "TextureUnit29" )]
            [Description( "GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping." )]
            public Texture2DMagFilter_type Texture2DMagFilter_29
            {
                get
                { return (Texture2DMagFilter_type)(int)m_Texture2DMagFilter_29.m_data; }

                set
                { m_Texture2DMagFilter_29.m_data = (uint)(int)value; }
            }


            [ReadOnly( true )]
            [Category( "TextureUnit30" )]
            [Description( "GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping." )]
            public Texture2DMagFilter_type Texture2DMagFilter_30
            {
                get
                { return (Texture2DMagFilter_type)(int)m_Texture2DMagFilter_30.m_data; }

                set
                { m_Texture2DMagFilter_30.m_data = (uint)(int)value; }
            }


            /// <summary>
            /// The getter returns an enum value type, so changing the returned value in a local
            /// variable never touches m_Texture2DMagFilter_31. Only a call to the setter writes
            /// back.
            /// </summary>
            [ReadOnly( true )]
            [Category( "TextureUnit31" )]
            [Description( "GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping." )]
            public Texture2DMagFilter_type Texture2DMagFilter_31
            {
                get
                { return (Texture2DMagFilter_type)(int)m_Texture2DMagFilter_31.m_data; }

                set
                { m_Texture2DMagFilter_31.m_data = (uint)(int)value; }
            }


            /// <summary>
            /// The wrap-S properties use the same pattern with Texture2DWrapS_type and
            /// m_Texture2DWrapS_N. Numbering starts at 0 here, so Texture2DWrapS_0 belongs to
            /// TextureUnit00, and the index equals the category number throughout.
            /// </summary>
            [ReadOnly( true )]
            [Category( "TextureUnit00" )]
            [Description( "GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern." )]
            public Texture2DWrapS_type Texture2DWrapS_0
            {
                // The read path matches the filter getters but casts to Texture2DWrapS_type. A
                // filter number written into this field by mistake still casts without error,
                // since enum casts never check membership. It shows as digits, or as whichever
                // wrap member shares that number.
                get
                { return (Texture2DWrapS_type)(int)m_Texture2DWrapS_0.m_data; }

                // Wrap-S and mag filter for one unit live in separate fields. Setting
                // Texture2DWrapS_0 therefore never changes any filter value, and the reverse holds
                // too.
                set
                { m_Texture2DWrapS_0.m_data = (uint)(int)value; }
            }


            /// <summary>
            /// The wrap-S help text is the same for units 0 through 7 and differs from the filter
            /// text. On a heading that holds both entries, the help pane changes with the selected
            /// row.
            /// </summary>
            [ReadOnly( true )]
            [Category( "TextureUnit01" )]
            [Description( "GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern." )]
            public Texture2DWrapS_type Texture2DWrapS_1
            {
                get
                { return (Texture2DWrapS_type)(int)m_Texture2DWrapS_1.m_data; }

                set
                { m_Texture2DWrapS_1.m_data = (uint)(int)value; }
            }


            [ReadOnly( true )]
            [Category( "TextureUnit02" )]
            [Description( "GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern." )]
            public Texture2DWrapS_type Texture2DWrapS_2
            {
                get
                { return (Texture2DWrapS_type)(int)m_Texture2DWrapS_2.m_data; }

                set
                { m_Texture2DWrapS_2.m_data = (uint)(int)value; }
            }


            /// <summary>
            /// Both properties of units 2 through 7 carry ReadOnly(true), so those headings are
            /// display-only in the grid. Changes there can come only from code.
            /// </summary>
            [ReadOnly( true )]
            [Category( "TextureUnit03" )]
            [Description( "GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern." )]
            public Texture2DWrapS_type Texture2DWrapS_3
            {
                get
                { return (Texture2DWrapS_type)(int)m_Texture2DWrapS_3.m_data; }

                set
                { m_Texture2DWrapS_3.m_data = (uint)(int)value; }
            }


            [ReadOnly( true )]
            [Category( "TextureUnit04" )]
            [Description( "GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern." )]
            public Texture2DWrapS_type Texture2DWrapS_4
            {
                get
                { return (Texture2DWrapS_type)(int)m_Texture2DWrapS_4.m_data; }

                set
                { m_Texture2DWrapS_4.m_data = (uint)(int)value; }
            }


            [ReadOnly( true )]
            [Category( "TextureUnit05" )]
            [Description( "GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern." )]
            public Texture2DWrapS_type Texture2DWrapS_5
            {
                get
                { return (Texture2DWrapS_type)(int)m_Texture2DWrapS_5.m_data; }

                set
                { m_Texture2DWrapS_5.m_data = (uint)(int)value; }
            }


            [ReadOnly( true )]
            [Category( "TextureUnit06" )]
            [Description( "GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern." )]
            public Texture2DWrapS_type Texture2DWrapS_6
            {
                get
                { return (Texture2DWrapS_type)(int)m_Texture2DWrapS_6.m_data; }

                set
                { m_Texture2DWrapS_6.m_data = (uint)(int)value; }
            }


            /// <summary>
            /// Texture2DWrapS_7 is the last property here. A unit 8 entry would need its own field
            /// named m_Texture2DWrapS_8 declared in the class, or the build fails, plus the
            /// category TextureUnit08 to sort among the others.
            /// </summary>
            [ReadOnly( true )]
            [Category( "TextureUnit07" )]
            [Description( "GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.\n\nGL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern." )]
            public Texture2DWrapS_type Texture2DWrapS_7
            {
                get
                { return (Texture2DWrapS_type)(int)m_Texture2DWrapS_7.m_data; }

                set
                { m_Texture2DWrapS_7.m_data = (uint)(int)value; }
            }






    #endregion		PROPERTIES
	}
	#endregion		GLTexture_State_2_x



}
