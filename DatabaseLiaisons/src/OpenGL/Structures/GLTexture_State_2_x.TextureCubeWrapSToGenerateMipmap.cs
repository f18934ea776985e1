/*
 * Exposes per-texture-unit OpenGL cube-map texture settings as public properties of
 * GLTexture_State_2_x so that a property grid can show them: a wrap-S value for unit 31, a wrap-T
 * value for each of units 0 through 31, and a generate-mipmap flag for each of units 0 through 6.
 * Each property is a thin view over a backing field with the same setting name and unit suffix,
 * and it reads and writes only that field's m_data member. Units share no state, and no call order
 * is needed. Enum-typed properties convert between their enum and the uint held in m_data, while
 * the bool properties pass values through unchanged. The System.ComponentModel attributes only
 * shape how a designer groups, describes and locks each entry.
 */
using System;
using System.ComponentModel;
using System.Linq;

namespace Database.Liaisons.OpenGL.Structures
{
    public partial class GLTexture_State_2_x : StateComponent
    {
        /// <summary>
        /// Category places this entry in the TextureUnit31 group of a categorized property grid,
        /// the same group as the unit-31 wrap-T entry further down. ReadOnly(true) makes the grid
        /// show the value as non-editable, but it is metadata only, so code can still call the
        /// setter below. The Description is built from string literals joined with +, which the
        /// compiler folds into one constant, as attribute arguments require. These pieces end in
        /// spaces rather than "\n", so the grid wraps this text to its own width.
        /// </summary>
        [System.ComponentModel.Category("TextureUnit31")]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Description(
    "GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range "                                      +
    "[1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of "                      +
    "clamping.\n\n"                                                                                          +
    "GL_REPEAT causes the integer part of the s coordinate to be ignored; "                                  +
    "the GL uses only the fractional part, thereby creating a repeating "                                    +
    "pattern.")]
        public TextureCubeWrapS_type TextureCubeWrapS_31
        {
            // Reads the stored uint and reinterprets it as TextureCubeWrapS_type with a plain
            // cast. The cast does not check that the number names a defined member. A stored value
            // with no matching member comes back as that bare number, and a property grid then
            // displays it as digits.
            get
            {
                return (TextureCubeWrapS_type)m_TextureCubeWrapS_31.m_data;
            }
            set
            {
                // Stores the enum's numeric value as a uint without validating or clamping it.
                // Only the unit-31 wrap-S field changes, so every other unit's wrap settings stay
                // as they were.
                m_TextureCubeWrapS_31.m_data = (uint)value;
            }
        }


        /// <summary>
        /// First of the wrap-T properties, one for each texture unit from 0 to 31. Each is wired to
        /// the backing field whose suffix matches its own and is listed under the TextureUnit
        /// category with the same two-digit number. Zero-padded category names keep the groups in
        /// numeric order when the grid sorts them as text, so TextureUnit09 comes before
        /// TextureUnit10. Unlike the wrap-S description above, this text embeds "\n" at fixed
        /// points, so the grid breaks lines exactly there.
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Category("TextureUnit00")]
        [Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range \n"                                    +
                    "[1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of\n"                     +
                    "clamping.\n\n"                                                                                          +
                    "GL_REPEAT causes the integer part of the s coordinate to be ignored;\n"                                 +
                    "the GL uses only the fractional part, thereby creating a repeating\n"                                   +
                    "pattern.")]
        public TextureCubeWrapT_type TextureCubeWrapT_0
        {
            // Converts m_TextureCubeWrapT_0.m_data to the enum with an unchecked reinterpretation.
            // If m_data holds a number the enum does not define, that same number is returned as
            // an enum value and no exception is raised.
            get
            {
                return (TextureCubeWrapT_type)m_TextureCubeWrapT_0.m_data;
            }
            set
            {
                // Writes the member's numeric value into the unit-0 field. Setting a member and
                // then reading the property returns that same member, because both directions are
                // plain numeric casts of the same bits.
                m_TextureCubeWrapT_0.m_data = (uint)value;
            }
        }

        /// <summary>
        /// Unit 1 follows the same pattern as unit 0 but is bound to m_TextureCubeWrapT_1. An
        /// assignment here leaves unit 0 and every other unit unchanged.
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        [Category("TextureUnit01")]
        [Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range \n"                                    +
                    "[1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of\n"                     +
                    "clamping.\n\n"                                                                                          +
                    "GL_REPEAT causes the integer part of the s coordinate to be ignored;\n"                                 +
                    "the GL uses only the fractional part, thereby creating a repeating\n"                                   +
                    "pattern.")]
        public TextureCubeWrapT_type TextureCubeWrapT_1
        {
            // The result depends only on the unit-1 field, so reading it never touches the other
            // texture units' state.
            get
            {
                return (TextureCubeWrapT_type)m_TextureCubeWrapT_1.m_data;
            }
            set
            {
                m_TextureCubeWrapT_1.m_data = (uint)value;
            }
        }

        /// <summary>
        /// Unit 2 entry, grouped under TextureUnit02 and backed by m_TextureCubeWrapT_2. The
        /// ReadOnly flag stops grid edits but not assignments from code.
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        [Category("TextureUnit02")]
        [Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range \n"                                    +
                    "[1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of\n"                     +
                    "clamping.\n\n"                                                                                          +
                    "GL_REPEAT causes the integer part of the s coordinate to be ignored;\n"                                 +
                    "the GL uses only the fractional part, thereby creating a repeating\n"                                   +
                    "pattern.")]
        public TextureCubeWrapT_type TextureCubeWrapT_2
        {
            get
            {
                return (TextureCubeWrapT_type)m_TextureCubeWrapT_2.m_data;
            }
            set
            {
                // Stores the raw number for unit 2. Any value the enum can hold is accepted as is,
                // with no range check at this point.
                m_TextureCubeWrapT_2.m_data = (uint)value;
            }
        }

        /// <summary>
        /// Unit 3 entry. The category text and the field suffix must agree, or the grid would show
        /// this value under another unit's heading.
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        [Category("TextureUnit03")]
        [Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range \n"                                    +
                    "[1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of\n"                     +
                    "clamping.\n\n"                                                                                          +
                    "GL_REPEAT causes the integer part of the s coordinate to be ignored;\n"                                 +
                    "the GL uses only the fractional part, thereby creating a repeating\n"                                   +
                    "pattern.")]
        public TextureCubeWrapT_type TextureCubeWrapT_3
        {
            get
            {
                // Returns unit 3's stored number as the enum. A zero in m_data yields the enum's
                // zero value whether or not a member is declared for it.
                return (TextureCubeWrapT_type)m_TextureCubeWrapT_3.m_data;
            }
            set
            {
                m_TextureCubeWrapT_3.m_data = (uint)value;
            }
        }

        /// <summary>
        /// Unit 4 entry, backed by m_TextureCubeWrapT_4. It reads and writes through the field's
        /// m_data exactly as the earlier units do.
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        [Category("TextureUnit04")]
        [Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range \n"                                    +
                    "[1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of\n"                     +
                    "clamping.\n\n"                                                                                          +
                    "GL_REPEAT causes the integer part of the s coordinate to be ignored;\n"                                 +
                    "the GL uses only the fractional part, thereby creating a repeating\n"                                   +
                    "pattern.")]
        public TextureCubeWrapT_type TextureCubeWrapT_4
        {
            get
            {
                return (TextureCubeWrapT_type)m_TextureCubeWrapT_4.m_data;
            }
            set
            {
                // The setter writes only to unit 4's field. Nothing is raised or recomputed, so
                // observers see the change only when they next read the property.
                m_TextureCubeWrapT_4.m_data = (uint)value;
            }
        }

        /// <summary>
        /// Unit 5 entry, shown under TextureUnit05 and bound to m_TextureCubeWrapT_5.
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        [Category("TextureUnit05")]
        [Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range \n"                                    +
                    "[1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of\n"                     +
                    "clamping.\n\n"                                                                                          +
                    "GL_REPEAT causes the integer part of the s coordinate to be ignored;\n"                                 +
                    "the GL uses only the fractional part, thereby creating a repeating\n"                                   +
                    "pattern.")]
        public TextureCubeWrapT_type TextureCubeWrapT_5
        {
            get
            {
                // For example, if m_TextureCubeWrapT_5.m_data holds 3, this returns
                // (TextureCubeWrapT_type)3, which is the member whose value is 3, if the enum
                // declares one.
                return (TextureCubeWrapT_type)m_TextureCubeWrapT_5.m_data;
            }
            set
            {
                m_TextureCubeWrapT_5.m_data = (uint)value;
            }
        }

        /// <summary>
        /// Unit 6 entry. Its description text is identical to the other wrap-T entries, so only the
        /// category tells the units apart in the grid.
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        [Category("TextureUnit06")]
        [Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range \n"                                    +
                    "[1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of\n"                     +
                    "clamping.\n\n"                                                                                          +
                    "GL_REPEAT causes the integer part of the s coordinate to be ignored;\n"                                 +
                    "the GL uses only the fractional part, thereby creating a repeating\n"                                   +
                    "pattern.")]
        public TextureCubeWrapT_type TextureCubeWrapT_6
        {
            get
            {
                return (TextureCubeWrapT_type)m_TextureCubeWrapT_6.m_data;
            }
            set
            {
                // Stores the value for unit 6. It overwrites whatever number was there before,
                // without checking it.
                m_TextureCubeWrapT_6.m_data = (uint)value;
            }
        }

        /// <summary>
        /// Unit 7 entry, backed by m_TextureCubeWrapT_7 and grouped under TextureUnit07.
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        [Category("TextureUnit07")]
        [Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range \n"                                    +
                    "[1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of\n"                     +
                    "clamping.\n\n"                                                                                          +
                    "GL_REPEAT causes the integer part of the s coordinate to be ignored;\n"                                 +
                    "the GL uses only the fractional part, thereby creating a repeating\n"                                   +
                    "pattern.")]
        public TextureCubeWrapT_type TextureCubeWrapT_7
        {
            get
            {
                // Reads unit 7's field with no caching, so two reads return different results if
                // the field changed in between.
                return (TextureCubeWrapT_type)m_TextureCubeWrapT_7.m_data;
            }
            set
            {
                m_TextureCubeWrapT_7.m_data = (uint)value;
            }
        }


        /// <summary>
        /// Unit 8 entry. Category TextureUnit08 sorts between TextureUnit07 and TextureUnit09
        /// because of the leading zero.
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        [Category("TextureUnit08")]
        [Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range \n"                                    +
                    "[1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of\n"                     +
                    "clamping.\n\n"                                                                                          +
                    "GL_REPEAT causes the integer part of the s coordinate to be ignored;\n"                                 +
                    "the GL uses only the fractional part, thereby creating a repeating\n"                                   +
                    "pattern.")]
        public TextureCubeWrapT_type TextureCubeWrapT_8
        {
            get
            {
                return (TextureCubeWrapT_type)m_TextureCubeWrapT_8.m_data;
            }
            set
            {
                // Writes unit 8's value. This setter and the matching getter use only
                // m_TextureCubeWrapT_8.
                m_TextureCubeWrapT_8.m_data = (uint)value;
            }
        }

        /// <summary>
        /// Unit 9 entry. It is the last single-digit unit, so its category still needs the padded
        /// form TextureUnit09 to sort ahead of TextureUnit10.
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        [Category("TextureUnit09")]
        [Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range \n"                                    +
                    "[1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of\n"                     +
                    "clamping.\n\n"                                                                                          +
                    "GL_REPEAT causes the integer part of the s coordinate to be ignored;\n"                                 +
                    "the GL uses only the fractional part, thereby creating a repeating\n"                                   +
                    "pattern.")]
        public TextureCubeWrapT_type TextureCubeWrapT_9
        {
            get
            {
                // Reinterprets unit 9's stored number as the enum. Undefined numbers pass through
                // unchanged.
                return (TextureCubeWrapT_type)m_TextureCubeWrapT_9.m_data;
            }
            set
            {
                m_TextureCubeWrapT_9.m_data = (uint)value;
            }
        }

        /// <summary>
        /// Unit 10 entry, the first with a two-digit suffix. From here the category numbers need no
        /// padding.
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        [Category("TextureUnit10")]
        [Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range \n"                                    +
                    "[1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of\n"                     +
                    "clamping.\n\n"                                                                                          +
                    "GL_REPEAT causes the integer part of the s coordinate to be ignored;\n"                                 +
                    "the GL uses only the fractional part, thereby creating a repeating\n"                                   +
                    "pattern.")]
        public TextureCubeWrapT_type TextureCubeWrapT_10
        {
            get
            {
                return (TextureCubeWrapT_type)m_TextureCubeWrapT_10.m_data;
            }
            set
            {
                // Stores the number for unit 10 in its own field. Units 0 to 9 are unaffected.
                m_TextureCubeWrapT_10.m_data = (uint)value;
            }
        }

        /// <summary>
        /// Unit 11 entry, bound to m_TextureCubeWrapT_11 and shown under TextureUnit11.
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        [Category("TextureUnit11")]
        [Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range \n"                                    +
                    "[1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of\n"                     +
                    "clamping.\n\n"                                                                                          +
                    "GL_REPEAT causes the integer part of the s coordinate to be ignored;\n"                                 +
                    "the GL uses only the fractional part, thereby creating a repeating\n"                                   +
                    "pattern.")]
        public TextureCubeWrapT_type TextureCubeWrapT_11
        {
            get
            {
                // Reads unit 11's value. A new unit would need its own field, property and
                // matching category, because nothing here is indexed by a number at run time.
                return (TextureCubeWrapT_type)m_TextureCubeWrapT_11.m_data;
            }
            set
            {
                m_TextureCubeWrapT_11.m_data = (uint)value;
            }
        }

        /// <summary>
        /// Unit 12 entry, with the same attribute set and conversion as the surrounding units.
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        [Category("TextureUnit12")]
        [Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range \n"                                    +
                    "[1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of\n"                     +
                    "clamping.\n\n"                                                                                          +
                    "GL_REPEAT causes the integer part of the s coordinate to be ignored;\n"                                 +
                    "the GL uses only the fractional part, thereby creating a repeating\n"                                   +
                    "pattern.")]
        public TextureCubeWrapT_type TextureCubeWrapT_12
        {
            get
            {
                return (TextureCubeWrapT_type)m_TextureCubeWrapT_12.m_data;
            }
            set
            {
                // Writes unit 12's field. As with every wrap-T setter, the enum is reduced to its
                // uint value before it is stored.
                m_TextureCubeWrapT_12.m_data = (uint)value;
            }
        }

        /// <summary>
        /// Unit 13 entry, backed by m_TextureCubeWrapT_13.
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        [Category("TextureUnit13")]
        [Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range \n"                                    +
                    "[1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of\n"                     +
                    "clamping.\n\n"                                                                                          +
                    "GL_REPEAT causes the integer part of the s coordinate to be ignored;\n"                                 +
                    "the GL uses only the fractional part, thereby creating a repeating\n"                                   +
                    "pattern.")]
        public TextureCubeWrapT_type TextureCubeWrapT_13
        {
            get
            {
                // Reads unit 13's field. The getter cannot fail on any stored number, since enum
                // casts never throw.
                return (TextureCubeWrapT_type)m_TextureCubeWrapT_13.m_data;
            }
            set
            {
                m_TextureCubeWrapT_13.m_data = (uint)value;
            }
        }

        /// <summary>
        /// Unit 14 entry, grouped under TextureUnit14.
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        [Category("TextureUnit14")]
        [Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range \n"                                    +
                    "[1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of\n"                     +
                    "clamping.\n\n"                                                                                          +
                    "GL_REPEAT causes the integer part of the s coordinate to be ignored;\n"                                 +
                    "the GL uses only the fractional part, thereby creating a repeating\n"                                   +
                    "pattern.")]
        public TextureCubeWrapT_type TextureCubeWrapT_14
        {
            get
            {
                return (TextureCubeWrapT_type)m_TextureCubeWrapT_14.m_data;
            }
            set
            {
                // Stores unit 14's value. The ReadOnly attribute above has no effect on this
                // assignment when it is made from code.
                m_TextureCubeWrapT_14.m_data = (uint)value;
            }
        }

        /// <summary>
        /// Unit 15 entry, bound to m_TextureCubeWrapT_15 and shown under TextureUnit15.
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        [Category("TextureUnit15")]
        [Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range \n"                                    +
                    "[1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of\n"                     +
                    "clamping.\n\n"                                                                                          +
                    "GL_REPEAT causes the integer part of the s coordinate to be ignored;\n"                                 +
                    "the GL uses only the fractional part, thereby creating a repeating\n"                                   +
                    "pattern.")]
        public TextureCubeWrapT_type TextureCubeWrapT_15
        {
            get
            {
                // Returns unit 15's stored setting as the enum.
                return (TextureCubeWrapT_type)m_TextureCubeWrapT_15.m_data;
            }
            set
            {
                m_TextureCubeWrapT_15.m_data = (uint)value;
            }
        }

        /// <summary>
        /// Unit 16 entry. It follows the same field-to-property pattern, with suffix and category
        /// number matching.
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        [Category("TextureUnit16")]
        [Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range \n"                                    +
                    "[1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of\n"                     +
                    "clamping.\n\n"                                                                                          +
                    "GL_REPEAT causes the integer part of the s coordinate to be ignored;\n"                                 +
                    "the GL uses only the fractional part, thereby creating a repeating\n"                                   +
                    "pattern.")]
        public TextureCubeWrapT_type TextureCubeWrapT_16
        {
            get
            {
                return (TextureCubeWrapT_type)m_TextureCubeWrapT_16.m_data;
            }
            set
            {
                // Writes unit 16's field only.
                m_TextureCubeWrapT_16.m_data = (uint)value;
            }
        }

        /// <summary>
        /// Unit 17 entry, backed by m_TextureCubeWrapT_17.
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        [Category("TextureUnit17")]
        [Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range \n"                                    +
                    "[1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of\n"                     +
                    "clamping.\n\n"                                                                                          +
                    "GL_REPEAT causes the integer part of the s coordinate to be ignored;\n"                                 +
                    "the GL uses only the fractional part, thereby creating a repeating\n"                                   +
                    "pattern.")]
        public TextureCubeWrapT_type TextureCubeWrapT_17
        {
            get
            {
                // Reads unit 17's stored number and casts it to the enum without checking it.
                return (TextureCubeWrapT_type)m_TextureCubeWrapT_17.m_data;
            }
            set
            {
                m_TextureCubeWrapT_17.m_data = (uint)value;
            }
        }

        /// <summary>
        /// Unit 18 entry, shown under TextureUnit18.
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        [Category("TextureUnit18")]
        [Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range \n"                                    +
                    "[1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of\n"                     +
                    "clamping.\n\n"                                                                                          +
                    "GL_REPEAT causes the integer part of the s coordinate to be ignored;\n"                                 +
                    "the GL uses only the fractional part, thereby creating a repeating\n"                                   +
                    "pattern.")]
        public TextureCubeWrapT_type TextureCubeWrapT_18
        {
            get
            {
                return (TextureCubeWrapT_type)m_TextureCubeWrapT_18.m_data;
            }
            set
            {
                // Stores unit 18's value. A later read of TextureCubeWrapT_18 returns this same
                // value.
                m_TextureCubeWrapT_18.m_data = (uint)value;
            }
        }

        /// <summary>
        /// Unit 19 entry, bound to m_TextureCubeWrapT_19.
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        [Category("TextureUnit19")]
        [Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range \n"                                    +
                    "[1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of\n"                     +
                    "clamping.\n\n"                                                                                          +
                    "GL_REPEAT causes the integer part of the s coordinate to be ignored;\n"                                 +
                    "the GL uses only the fractional part, thereby creating a repeating\n"                                   +
                    "pattern.")]
        public TextureCubeWrapT_type TextureCubeWrapT_19
        {
            get
            {
                // Reads unit 19's field.
                return (TextureCubeWrapT_type)m_TextureCubeWrapT_19.m_data;
            }
            set
            {
                m_TextureCubeWrapT_19.m_data = (uint)value;
            }
        }

        /// <summary>
        /// Unit 20 entry, grouped under TextureUnit20 with the shared wrap description.
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        [Category("TextureUnit20")]
        [Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range \n"                                    +
                    "[1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of\n"                     +
                    "clamping.\n\n"                                                                                          +
                    "GL_REPEAT causes the integer part of the s coordinate to be ignored;\n"                                 +
                    "the GL uses only the fractional part, thereby creating a repeating\n"                                   +
                    "pattern.")]
        public TextureCubeWrapT_type TextureCubeWrapT_20
        {
            get
            {
                return (TextureCubeWrapT_type)m_TextureCubeWrapT_20.m_data;
            }
            set
            {
                // Writes unit 20's value and leaves neighbouring units alone.
                m_TextureCubeWrapT_20.m_data = (uint)value;
            }
        }

        /// <summary>
        /// Unit 21 entry, backed by m_TextureCubeWrapT_21.
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        [Category("TextureUnit21")]
        [Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range \n"                                    +
                    "[1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of\n"                     +
                    "clamping.\n\n"                                                                                          +
                    "GL_REPEAT causes the integer part of the s coordinate to be ignored;\n"                                 +
                    "the GL uses only the fractional part, thereby creating a repeating\n"                                   +
                    "pattern.")]
        public TextureCubeWrapT_type TextureCubeWrapT_21
        {
            get
            {
                // Returns unit 21's setting. Out-of-range numbers come back unchanged rather than
                // being replaced by a default.
                return (TextureCubeWrapT_type)m_TextureCubeWrapT_21.m_data;
            }
            set
            {
                m_TextureCubeWrapT_21.m_data = (uint)value;
            }
        }

        /// <summary>
        /// Unit 22 entry, shown under TextureUnit22.
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        [Category("TextureUnit22")]
        [Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range \n"                                    +
                    "[1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of\n"                     +
                    "clamping.\n\n"                                                                                          +
                    "GL_REPEAT causes the integer part of the s coordinate to be ignored;\n"                                 +
                    "the GL uses only the fractional part, thereby creating a repeating\n"                                   +
                    "pattern.")]
        public TextureCubeWrapT_type TextureCubeWrapT_22
        {
            get
            {
                return (TextureCubeWrapT_type)m_TextureCubeWrapT_22.m_data;
            }
            set
            {
                // Stores unit 22's number.
                m_TextureCubeWrapT_22.m_data = (uint)value;
            }
        }

        /// <summary>
        /// Unit 23 entry, bound to m_TextureCubeWrapT_23.
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        [Category("TextureUnit23")]
        [Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range \n"                                    +
                    "[1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of\n"                     +
                    "clamping.\n\n"                                                                                          +
                    "GL_REPEAT causes the integer part of the s coordinate to be ignored;\n"                                 +
                    "the GL uses only the fractional part, thereby creating a repeating\n"                                   +
                    "pattern.")]
        public TextureCubeWrapT_type TextureCubeWrapT_23
        {
            get
            {
                // Reads unit 23's field through the same uint-to-enum cast.
                return (TextureCubeWrapT_type)m_TextureCubeWrapT_23.m_data;
            }
            set
            {
                m_TextureCubeWrapT_23.m_data = (uint)value;
            }
        }

        /// <summary>
        /// Unit 24 entry, grouped under TextureUnit24.
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        [Category("TextureUnit24")]
        [Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range \n"                                    +
                    "[1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of\n"                     +
                    "clamping.\n\n"                                                                                          +
                    "GL_REPEAT causes the integer part of the s coordinate to be ignored;\n"                                 +
                    "the GL uses only the fractional part, thereby creating a repeating\n"                                   +
                    "pattern.")]
        public TextureCubeWrapT_type TextureCubeWrapT_24
        {
            get
            {
                return (TextureCubeWrapT_type)m_TextureCubeWrapT_24.m_data;
            }
            set
            {
                // Writes unit 24's value into its own backing field.
                m_TextureCubeWrapT_24.m_data = (uint)value;
            }
        }

        /// <summary>
        /// Unit 25 entry, backed by m_TextureCubeWrapT_25.
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        [Category("TextureUnit25")]
        [Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range \n"                                    +
                    "[1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of\n"                     +
                    "clamping.\n\n"                                                                                          +
                    "GL_REPEAT causes the integer part of the s coordinate to be ignored;\n"                                 +
                    "the GL uses only the fractional part, thereby creating a repeating\n"                                   +
                    "pattern.")]
        public TextureCubeWrapT_type TextureCubeWrapT_25
        {
            get
            {
                // Returns unit 25's stored setting.
                return (TextureCubeWrapT_type)m_TextureCubeWrapT_25.m_data;
            }
            set
            {
                m_TextureCubeWrapT_25.m_data = (uint)value;
            }
        }

        /// <summary>
        /// Unit 26 entry, shown under TextureUnit26.
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        [Category("TextureUnit26")]
        [Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range \n"                                    +
                    "[1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of\n"                     +
                    "clamping.\n\n"                                                                                          +
                    "GL_REPEAT causes the integer part of the s coordinate to be ignored;\n"                                 +
                    "the GL uses only the fractional part, thereby creating a repeating\n"                                   +
                    "pattern.")]
        public TextureCubeWrapT_type TextureCubeWrapT_26
        {
            get
            {
                return (TextureCubeWrapT_type)m_TextureCubeWrapT_26.m_data;
            }
            set
            {
                // Stores unit 26's number without validating it.
                m_TextureCubeWrapT_26.m_data = (uint)value;
            }
        }

        /// <summary>
        /// Unit 27 entry, bound to m_TextureCubeWrapT_27.
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        [Category("TextureUnit27")]
        [Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range \n"                                    +
                    "[1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of\n"                     +
                    "clamping.\n\n"                                                                                          +
                    "GL_REPEAT causes the integer part of the s coordinate to be ignored;\n"                                 +
                    "the GL uses only the fractional part, thereby creating a repeating\n"                                   +
                    "pattern.")]
        public TextureCubeWrapT_type TextureCubeWrapT_27
        {
            get
            {
                // Reads unit 27's field.
                return (TextureCubeWrapT_type)m_TextureCubeWrapT_27.m_data;
            }
            set
            {
                m_TextureCubeWrapT_27.m_data = (uint)value;
            }
        }

        /// <summary>
        /// Unit 28 entry, grouped under TextureUnit28.
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        [Category("TextureUnit28")]
        [Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range \n"                                    +
                    "[1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of\n"                     +
                    "clamping.\n\n"                                                                                          +
                    "GL_REPEAT causes the integer part of the s coordinate to be ignored;\n"                                 +
                    "the GL uses only the fractional part, thereby creating a repeating\n"                                   +
                    "pattern.")]
        public TextureCubeWrapT_type TextureCubeWrapT_28
        {
            get
            {
                return (TextureCubeWrapT_type)m_TextureCubeWrapT_28.m_data;
            }
            set
            {
                // Writes unit 28's value.
                m_TextureCubeWrapT_28.m_data = (uint)value;
            }
        }

        /// <summary>
        /// Unit 29 entry, backed by m_TextureCubeWrapT_29.
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        [Category("TextureUnit29")]
        [Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range \n"                                    +
                    "[1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of\n"                     +
                    "clamping.\n\n"                                                                                          +
                    "GL_REPEAT causes the integer part of the s coordinate to be ignored;\n"                                 +
                    "the GL uses only the fractional part, thereby creating a repeating\n"                                   +
                    "pattern.")]
        public TextureCubeWrapT_type TextureCubeWrapT_29
        {
            get
            {
                // Returns unit 29's stored setting as the enum.
                return (TextureCubeWrapT_type)m_TextureCubeWrapT_29.m_data;
            }
            set
            {
                m_TextureCubeWrapT_29.m_data = (uint)value;
            }
        }

        /// <summary>
        /// Unit 30 entry, shown under TextureUnit30.
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        [Category("TextureUnit30")]
        [Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range \n"                                    +
                    "[1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of\n"                     +
                    "clamping.\n\n"                                                                                          +
                    "GL_REPEAT causes the integer part of the s coordinate to be ignored;\n"                                 +
                    "the GL uses only the fractional part, thereby creating a repeating\n"                                   +
                    "pattern.")]
        public TextureCubeWrapT_type TextureCubeWrapT_30
        {
            get
            {
                return (TextureCubeWrapT_type)m_TextureCubeWrapT_30.m_data;
            }
            set
            {
                // Stores unit 30's number in its own field.
                m_TextureCubeWrapT_30.m_data = (uint)value;
            }
        }

        /// <summary>
        /// Unit 31 entry, the last wrap-T property. It shares the TextureUnit31 group with the
        /// wrap-S property at the top of this part of the class.
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        [Category("TextureUnit31")]
        [Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range \n"                                    +
                    "[1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of\n"                     +
                    "clamping.\n\n"                                                                                          +
                    "GL_REPEAT causes the integer part of the s coordinate to be ignored;\n"                                 +
                    "the GL uses only the fractional part, thereby creating a repeating\n"                                   +
                    "pattern.")]
        public TextureCubeWrapT_type TextureCubeWrapT_31
        {
            get
            {
                // Reads unit 31's wrap-T field, which is separate from the m_TextureCubeWrapS_31
                // field used by the wrap-S property.
                return (TextureCubeWrapT_type)m_TextureCubeWrapT_31.m_data;
            }
            set
            {
                // Writes unit 31's wrap-T value. This leaves the unit-31 wrap-S value unchanged,
                // because the two settings use different backing fields.
                m_TextureCubeWrapT_31.m_data = (uint)value;
            }
        }


        /// <summary>
        /// The generate-mipmap flags start here, one bool for each of units 0 through 6, each in
        /// its unit's TextureUnit category. These entries list their attributes in a different
        /// order from the wrap entries, which has no effect because reflection does not treat
        /// attribute order as meaningful. The Description is one long literal with no "\n", so the
        /// grid wraps it to fit.
        /// </summary>
        [Category("TextureUnit00")]
        [Description("Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation.")]
        [System.ComponentModel.ReadOnly(true)]
        public bool TextureCubeGenerateMipmap_0
        {
            // Returns the stored bool as is. No conversion is needed, so the grid shows exactly
            // what the last assignment stored.
            get { return m_TextureCubeGenerateMipmap_0.m_data; }
            // Changes only unit 0's record. Nothing here calls into OpenGL, so any effect on
            // mipmap generation depends on code that later reads this field.
            set { m_TextureCubeGenerateMipmap_0.m_data = value; }
        }

        /// <summary>
        /// Unit 1 flag, bound to m_TextureCubeGenerateMipmap_1 and shown under TextureUnit01.
        /// </summary>
        [Description("Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation.")]
        [Category("TextureUnit01")]
        [System.ComponentModel.ReadOnly(true)]
        public bool TextureCubeGenerateMipmap_1
        {
            get { return m_TextureCubeGenerateMipmap_1.m_data; }
            // Stores true or false for unit 1. Unit 0's flag is unaffected.
            set { m_TextureCubeGenerateMipmap_1.m_data = value; }
        }

        /// <summary>
        /// Unit 2 flag, grouped under TextureUnit02.
        /// </summary>
        [Description("Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation.")]
        [Category("TextureUnit02")]
        [System.ComponentModel.ReadOnly(true)]
        public bool TextureCubeGenerateMipmap_2
        {
            // Reads unit 2's flag directly from its field.
            get { return m_TextureCubeGenerateMipmap_2.m_data; }
            set { m_TextureCubeGenerateMipmap_2.m_data = value; }
        }

        /// <summary>
        /// Unit 3 flag, backed by m_TextureCubeGenerateMipmap_3.
        /// </summary>
        [Description("Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation.")]
        [Category("TextureUnit03")]
        [System.ComponentModel.ReadOnly(true)]
        public bool TextureCubeGenerateMipmap_3
        {
            get { return m_TextureCubeGenerateMipmap_3.m_data; }
            // Writes unit 3's flag, overwriting the previous value.
            set { m_TextureCubeGenerateMipmap_3.m_data = value; }
        }

        /// <summary>
        /// Unit 4 flag, shown under TextureUnit04.
        /// </summary>
        [Description("Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation.")]
        [Category("TextureUnit04")]
        [System.ComponentModel.ReadOnly(true)]
        public bool TextureCubeGenerateMipmap_4
        {
            // Returns unit 4's stored bool.
            get { return m_TextureCubeGenerateMipmap_4.m_data; }
            set { m_TextureCubeGenerateMipmap_4.m_data = value; }
        }

        /// <summary>
        /// Unit 5 flag, bound to m_TextureCubeGenerateMipmap_5.
        /// </summary>
        [Description("Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation.")]
        [Category("TextureUnit05")]
        [System.ComponentModel.ReadOnly(true)]
        public bool TextureCubeGenerateMipmap_5
        {
            get { return m_TextureCubeGenerateMipmap_5.m_data; }
            // Stores unit 5's flag. A bool has only two states, so there is nothing to
            // range-check.
            set { m_TextureCubeGenerateMipmap_5.m_data = value; }
        }
        
        /// <summary>
        /// Unit 6 flag, the last property here, grouped under TextureUnit06. Like the others,
        /// ReadOnly(true) locks it in the grid while leaving the setter open to code.
        /// </summary>
        [Description("Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation.")]
        [Category("TextureUnit06")]
        [System.ComponentModel.ReadOnly(true)]
        public bool TextureCubeGenerateMipmap_6
        {
            // Reads unit 6's flag.
            get { return m_TextureCubeGenerateMipmap_6.m_data; }
            // Writes unit 6's flag, touching only m_TextureCubeGenerateMipmap_6.
            set { m_TextureCubeGenerateMipmap_6.m_data = value; }
        }
    }
}
