/*
 * Exposes cube-map sampler settings for each texture unit of GLTexture_State_2_x as typed enum
 * properties for display in a property grid. Each property reads the uint m_data of its own
 * backing field and converts it to an enum through int, and writes an enum back as a uint, so the
 * property and the field hold one stored value between them. TextureCubeWrapS covers units 0
 * through 30 and TextureCubeMagFilter covers units 24 through 31. Where the unit ranges overlap,
 * both properties fall under the same category. The System.ComponentModel attributes shape
 * presentation: grouping, whether the grid allows editing, and help text.
 */
using System.Xml.Serialization;
using System.ComponentModel;

namespace Database.Liaisons.OpenGL.Structures
{
  public partial class GLTexture_State_2_x : StateComponent
  {
    /// <summary>
    /// Category names are padded to two digits, so a property grid that sorts categories
    /// alphabetically places TextureUnit10 after TextureUnit09 and not between TextureUnit01 and
    /// TextureUnit02. ReadOnly(true) makes the value uneditable in the grid, but code can still
    /// call the setter, which stays public.
    /// </summary>
    [Category("TextureUnit00")]
    [ReadOnly(true)]
    [Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping." +
      "\n\n" +
      "GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
    public TextureCubeWrapS_type TextureCubeWrapS_0
    {
      // Reads the field on every call and caches nothing, so a change made directly to
      // m_TextureCubeWrapS_0 appears on the next read.
      get
      {
        // The uint is cast first to int and then to the enum. C# enum casts do not check that the
        // number matches a named member, so a stored 7 comes back as (TextureCubeWrapS_type)7 even
        // if no member has that value.
        return (TextureCubeWrapS_type)(int)m_TextureCubeWrapS_0.m_data;
      }
      // The setter has no guard, validation or notification. It is a single store into the backing
      // field.
      set
      {
        // Stores the enum's numeric value without a range check. For any non-negative value up to
        // int.MaxValue, a later get returns the same value, because the number passes through uint
        // and int unchanged.
        m_TextureCubeWrapS_0.m_data = (uint)value;
      }
    }
    /// <summary>
    /// Unit 1 uses the same layout as unit 0 with every index raised by one. The category string,
    /// the property suffix and the backing field suffix must all carry the same unit number,
    /// because only this naming ties them together.
    /// </summary>
    [Category("TextureUnit01")]
    [ReadOnly(true)]
    [Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping." +
      "\n\n" +
      "GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
    public TextureCubeWrapS_type TextureCubeWrapS_1
    {
      // Reading never writes, so repeated gets of TextureCubeWrapS_1 have no side effect on
      // m_TextureCubeWrapS_1.
      get
      {
        return (TextureCubeWrapS_type)(int)m_TextureCubeWrapS_1.m_data;
      }
      set
      {
        // Writing TextureCubeWrapS_1 changes only m_TextureCubeWrapS_1. The fields of other units
        // and the magnification filter fields are left as they were.
        m_TextureCubeWrapS_1.m_data = (uint)value;
      }
    }
    /// <summary>
    /// A property grid shows the Description text as help for the selected property. Every WrapS
    /// unit repeats the same two paragraphs, separated by the blank line that the \n\n piece
    /// produces.
    /// </summary>
    [Category("TextureUnit02")]
    [ReadOnly(true)]
    [Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping." +
      "\n\n" +
      "GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
    public TextureCubeWrapS_type TextureCubeWrapS_2
    {
      get
      {
        // If m_TextureCubeWrapS_2.m_data holds 0, this returns the enum member whose value is 0,
        // or the unnamed value 0 if the enum defines no such member.
        return (TextureCubeWrapS_type)(int)m_TextureCubeWrapS_2.m_data;
      }
      set
      {
        // An enum value of 3 is stored as 3u. For any non-negative member the cast changes only
        // the type, not the number.
        m_TextureCubeWrapS_2.m_data = (uint)value;
      }
    }
    /// <summary>
    /// Any other property given the Category string TextureUnit03 is listed in the same group as
    /// this one in a property grid.
    /// </summary>
    [Category("TextureUnit03")]
    [ReadOnly(true)]
    [Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping." +
      "\n\n" +
      "GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
    public TextureCubeWrapS_type TextureCubeWrapS_3
    {
      // The getter and setter together are a plain view over m_TextureCubeWrapS_3.m_data. The
      // property keeps no state of its own.
      get
      {
        return (TextureCubeWrapS_type)(int)m_TextureCubeWrapS_3.m_data;
      }
      set
      {
        m_TextureCubeWrapS_3.m_data = (uint)value;
      }
    }
    /// <summary>
    /// ReadOnly applies to one property at a time, which is why every unit repeats it. Removing it
    /// from one unit would make only that unit's value editable in the grid.
    /// </summary>
    [Category("TextureUnit04")]
    [ReadOnly(true)]
    [Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping." +
      "\n\n" +
      "GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
    public TextureCubeWrapS_type TextureCubeWrapS_4
    {
      get
      {
        // Because of the int step, only m_data values from 0 to int.MaxValue reach the enum with
        // their number unchanged. For example, 5 arrives as 5.
        return (TextureCubeWrapS_type)(int)m_TextureCubeWrapS_4.m_data;
      }
      set
      {
        // The unit index exists only in the member names. Setting TextureCubeWrapS_4 writes the
        // field for unit 4, and no index is computed.
        m_TextureCubeWrapS_4.m_data = (uint)value;
      }
    }
    [Category("TextureUnit05")]
    [ReadOnly(true)]
    [Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping." +
      "\n\n" +
      "GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
    public TextureCubeWrapS_type TextureCubeWrapS_5
    {
      get
      {
        // As for every WrapS unit, the read goes through (int) before the enum cast, so the
        // returned value is chosen purely by number.
        return (TextureCubeWrapS_type)(int)m_TextureCubeWrapS_5.m_data;
      }
      set
      {
        m_TextureCubeWrapS_5.m_data = (uint)value;
      }
    }
    /// <summary>
    /// For an enum, a property grid shows the member's name, or the bare number when no member
    /// matches the stored value.
    /// </summary>
    [Category("TextureUnit06")]
    [ReadOnly(true)]
    [Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping." +
      "\n\n" +
      "GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
    public TextureCubeWrapS_type TextureCubeWrapS_6
    {
      get
      {
        return (TextureCubeWrapS_type)(int)m_TextureCubeWrapS_6.m_data;
      }
      set
      {
        // Writes for unit 6 land in m_TextureCubeWrapS_6 at once. No update is deferred or batched
        // between the property and the field.
        m_TextureCubeWrapS_6.m_data = (uint)value;
      }
    }
    /// <summary>
    /// Unit 7 shows the naming rule in full: category TextureUnit07, property TextureCubeWrapS_7,
    /// field m_TextureCubeWrapS_7. A new unit must keep all three in step.
    /// </summary>
    [Category("TextureUnit07")]
    [ReadOnly(true)]
    [Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping." +
      "\n\n" +
      "GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
    public TextureCubeWrapS_type TextureCubeWrapS_7
    {
      get
      {
        return (TextureCubeWrapS_type)(int)m_TextureCubeWrapS_7.m_data;
      }
      set
      {
        m_TextureCubeWrapS_7.m_data = (uint)value;
      }
    }
    /// <summary>
    /// Units 8 and 9 differ from their neighbours only in the index. The padded strings
    /// TextureUnit08 and TextureUnit09 sort before TextureUnit10.
    /// </summary>
    [Category("TextureUnit08")]
    [ReadOnly(true)]
    [Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping." +
      "\n\n" +
      "GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
    public TextureCubeWrapS_type TextureCubeWrapS_8
    {
      get
      {
        return (TextureCubeWrapS_type)(int)m_TextureCubeWrapS_8.m_data;
      }
      set
      {
        // Any TextureCubeWrapS_type value is accepted, including a number cast into the enum that
        // names no member, and it is stored as that number.
        m_TextureCubeWrapS_8.m_data = (uint)value;
      }
    }
    [Category("TextureUnit09")]
    [ReadOnly(true)]
    [Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping." +
      "\n\n" +
      "GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
    public TextureCubeWrapS_type TextureCubeWrapS_9
    {
      get
      {
        return (TextureCubeWrapS_type)(int)m_TextureCubeWrapS_9.m_data;
      }
      set
      {
        m_TextureCubeWrapS_9.m_data = (uint)value;
      }
    }
    /// <summary>
    /// From unit 10 on, the category needs no padding, and the property and field suffixes also
    /// have two digits, as in TextureCubeWrapS_10 and m_TextureCubeWrapS_10.
    /// </summary>
    [Category("TextureUnit10")]
    [ReadOnly(true)]
    [Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping." +
      "\n\n" +
      "GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
    public TextureCubeWrapS_type TextureCubeWrapS_10
    {
      get
      {
        // Reading unit 10 when m_data is 1 gives (TextureCubeWrapS_type)1. The getter carries no
        // knowledge of which member, if any, has that number.
        return (TextureCubeWrapS_type)(int)m_TextureCubeWrapS_10.m_data;
      }
      set
      {
        m_TextureCubeWrapS_10.m_data = (uint)value;
      }
    }
    /// <summary>
    /// Unit 11 follows the same three-attribute pattern, with only its category string changed.
    /// </summary>
    [Category("TextureUnit11")]
    [ReadOnly(true)]
    [Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping." +
      "\n\n" +
      "GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
    public TextureCubeWrapS_type TextureCubeWrapS_11
    {
      get
      {
        return (TextureCubeWrapS_type)(int)m_TextureCubeWrapS_11.m_data;
      }
      set
      {
        // The store for unit 11 goes into m_TextureCubeWrapS_11 alone. No other property in the
        // class is affected by this assignment.
        m_TextureCubeWrapS_11.m_data = (uint)value;
      }
    }
    /// <summary>
    /// The Description argument is built by concatenating constant pieces, because attribute
    /// arguments must be compile-time constants. For that reason the text cannot differ from unit
    /// to unit at run time.
    /// </summary>
    [Category("TextureUnit12")]
    [ReadOnly(true)]
    [Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping." +
      "\n\n" +
      "GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
    public TextureCubeWrapS_type TextureCubeWrapS_12
    {
      get
      {
        return (TextureCubeWrapS_type)(int)m_TextureCubeWrapS_12.m_data;
      }
      set
      {
        // The setter's (uint) and the getter's (int) are both explicit numeric conversions.
        // Neither calls Enum.IsDefined or any other check.
        m_TextureCubeWrapS_12.m_data = (uint)value;
      }
    }
    [Category("TextureUnit13")]
    [ReadOnly(true)]
    [Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping." +
      "\n\n" +
      "GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
    public TextureCubeWrapS_type TextureCubeWrapS_13
    {
      get
      {
        // Enums are value types, so the caller gets its own value. Changing that value does not
        // alter m_TextureCubeWrapS_13 unless the setter is called.
        return (TextureCubeWrapS_type)(int)m_TextureCubeWrapS_13.m_data;
      }
      set
      {
        m_TextureCubeWrapS_13.m_data = (uint)value;
      }
    }
    /// <summary>
    /// Unit 14 groups under TextureUnit14, and the grid shows its wrap value read-only, like every
    /// other unit.
    /// </summary>
    [Category("TextureUnit14")]
    [ReadOnly(true)]
    [Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping." +
      "\n\n" +
      "GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
    public TextureCubeWrapS_type TextureCubeWrapS_14
    {
      get
      {
        return (TextureCubeWrapS_type)(int)m_TextureCubeWrapS_14.m_data;
      }
      set
      {
        m_TextureCubeWrapS_14.m_data = (uint)value;
      }
    }
    /// <summary>
    /// Each unit repeats the Category, ReadOnly and Description attributes in the same order. That
    /// order does not change how the grid treats the property.
    /// </summary>
    [Category("TextureUnit15")]
    [ReadOnly(true)]
    [Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping." +
      "\n\n" +
      "GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
    public TextureCubeWrapS_type TextureCubeWrapS_15
    {
      get
      {
        return (TextureCubeWrapS_type)(int)m_TextureCubeWrapS_15.m_data;
      }
      set
      {
        // The set for unit 15 stores into its own named field. No array or shared buffer indexed
        // by unit number is used.
        m_TextureCubeWrapS_15.m_data = (uint)value;
      }
    }
    [Category("TextureUnit16")]
    [ReadOnly(true)]
    [Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping." +
      "\n\n" +
      "GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
    public TextureCubeWrapS_type TextureCubeWrapS_16
    {
      get
      {
        // For unit 16, a stored number is returned as the enum value with that number, the same as
        // for the units before it.
        return (TextureCubeWrapS_type)(int)m_TextureCubeWrapS_16.m_data;
      }
      set
      {
        m_TextureCubeWrapS_16.m_data = (uint)value;
      }
    }
    /// <summary>
    /// Unit 17 uses the category TextureUnit17. The padding rule only matters below 10, but the
    /// naming stays uniform above it.
    /// </summary>
    [Category("TextureUnit17")]
    [ReadOnly(true)]
    [Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping." +
      "\n\n" +
      "GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
    public TextureCubeWrapS_type TextureCubeWrapS_17
    {
      get
      {
        return (TextureCubeWrapS_type)(int)m_TextureCubeWrapS_17.m_data;
      }
      set
      {
        m_TextureCubeWrapS_17.m_data = (uint)value;
      }
    }
    /// <summary>
    /// Units 18 to 23 repeat the same pattern. Only the digits in the category, the property name
    /// and the field name change.
    /// </summary>
    [Category("TextureUnit18")]
    [ReadOnly(true)]
    [Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping." +
      "\n\n" +
      "GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
    public TextureCubeWrapS_type TextureCubeWrapS_18
    {
      get
      {
        return (TextureCubeWrapS_type)(int)m_TextureCubeWrapS_18.m_data;
      }
      set
      {
        // Writing unit 18 behaves exactly as writing any other unit: one store of the numeric enum
        // value.
        m_TextureCubeWrapS_18.m_data = (uint)value;
      }
    }
    [Category("TextureUnit19")]
    [ReadOnly(true)]
    [Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping." +
      "\n\n" +
      "GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
    public TextureCubeWrapS_type TextureCubeWrapS_19
    {
      get
      {
        return (TextureCubeWrapS_type)(int)m_TextureCubeWrapS_19.m_data;
      }
      set
      {
        m_TextureCubeWrapS_19.m_data = (uint)value;
      }
    }
    /// <summary>
    /// Unit 20 begins the twenties. Alphabetical category order still matches numeric order,
    /// because every category has two digits.
    /// </summary>
    [Category("TextureUnit20")]
    [ReadOnly(true)]
    [Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping." +
      "\n\n" +
      "GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
    public TextureCubeWrapS_type TextureCubeWrapS_20
    {
      get
      {
        return (TextureCubeWrapS_type)(int)m_TextureCubeWrapS_20.m_data;
      }
      set
      {
        m_TextureCubeWrapS_20.m_data = (uint)value;
      }
    }
    [Category("TextureUnit21")]
    [ReadOnly(true)]
    [Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping." +
      "\n\n" +
      "GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
    public TextureCubeWrapS_type TextureCubeWrapS_21
    {
      get
      {
        // Reading unit 21 when m_data is 2 yields (TextureCubeWrapS_type)2.
        return (TextureCubeWrapS_type)(int)m_TextureCubeWrapS_21.m_data;
      }
      set
      {
        m_TextureCubeWrapS_21.m_data = (uint)value;
      }
    }
    [Category("TextureUnit22")]
    [ReadOnly(true)]
    [Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping." +
      "\n\n" +
      "GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
    public TextureCubeWrapS_type TextureCubeWrapS_22
    {
      get
      {
        return (TextureCubeWrapS_type)(int)m_TextureCubeWrapS_22.m_data;
      }
      set
      {
        m_TextureCubeWrapS_22.m_data = (uint)value;
      }
    }
    [Category("TextureUnit23")]
    [ReadOnly(true)]
    [Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping." +
      "\n\n" +
      "GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
    public TextureCubeWrapS_type TextureCubeWrapS_23
    {
      get
      {
        return (TextureCubeWrapS_type)(int)m_TextureCubeWrapS_23.m_data;
      }
      set
      {
        m_TextureCubeWrapS_23.m_data = (uint)value;
      }
    }
    /// <summary>
    /// From unit 24 on, a TextureCubeMagFilter property further down shares this category. Units 24
    /// to 30 therefore show a wrap mode and a magnification filter together in one group.
    /// </summary>
    [Category("TextureUnit24")]
    [ReadOnly(true)]
    [Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping." +
      "\n\n" +
      "GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
    public TextureCubeWrapS_type TextureCubeWrapS_24
    {
      get
      {
        return (TextureCubeWrapS_type)(int)m_TextureCubeWrapS_24.m_data;
      }
      set
      {
        // Setting the wrap mode for unit 24 does not touch m_TextureCubeMagFilter_24, even though
        // both are shown in the same grid group.
        m_TextureCubeWrapS_24.m_data = (uint)value;
      }
    }
    [Category("TextureUnit25")]
    [ReadOnly(true)]
    [Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping." +
      "\n\n" +
      "GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
    public TextureCubeWrapS_type TextureCubeWrapS_25
    {
      get
      {
        return (TextureCubeWrapS_type)(int)m_TextureCubeWrapS_25.m_data;
      }
      set
      {
        m_TextureCubeWrapS_25.m_data = (uint)value;
      }
    }
    [Category("TextureUnit26")]
    [ReadOnly(true)]
    [Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping." +
      "\n\n" +
      "GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
    public TextureCubeWrapS_type TextureCubeWrapS_26
    {
      get
      {
        return (TextureCubeWrapS_type)(int)m_TextureCubeWrapS_26.m_data;
      }
      set
      {
        m_TextureCubeWrapS_26.m_data = (uint)value;
      }
    }
    /// <summary>
    /// Unit 27's category TextureUnit27 also holds TextureCubeMagFilter_27, declared below.
    /// </summary>
    [Category("TextureUnit27")]
    [ReadOnly(true)]
    [Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping." +
      "\n\n" +
      "GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
    public TextureCubeWrapS_type TextureCubeWrapS_27
    {
      get
      {
        return (TextureCubeWrapS_type)(int)m_TextureCubeWrapS_27.m_data;
      }
      set
      {
        m_TextureCubeWrapS_27.m_data = (uint)value;
      }
    }
    [Category("TextureUnit28")]
    [ReadOnly(true)]
    [Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping." +
      "\n\n" +
      "GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
    public TextureCubeWrapS_type TextureCubeWrapS_28
    {
      get
      {
        return (TextureCubeWrapS_type)(int)m_TextureCubeWrapS_28.m_data;
      }
      set
      {
        m_TextureCubeWrapS_28.m_data = (uint)value;
      }
    }
    [Category("TextureUnit29")]
    [ReadOnly(true)]
    [Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping." +
      "\n\n" +
      "GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
    public TextureCubeWrapS_type TextureCubeWrapS_29
    {
      get
      {
        return (TextureCubeWrapS_type)(int)m_TextureCubeWrapS_29.m_data;
      }
      set
      {
        m_TextureCubeWrapS_29.m_data = (uint)value;
      }
    }
    /// <summary>
    /// TextureCubeWrapS_30 is the highest-numbered wrap property. Its TextureUnit30 group also
    /// holds TextureCubeMagFilter_30.
    /// </summary>
    [Category("TextureUnit30")]
    [ReadOnly(true)]
    [Description("GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping." +
      "\n\n" +
      "GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
    public TextureCubeWrapS_type TextureCubeWrapS_30
    {
      get
      {
        return (TextureCubeWrapS_type)(int)m_TextureCubeWrapS_30.m_data;
      }
      set
      {
        m_TextureCubeWrapS_30.m_data = (uint)value;
      }
    }
    /// <summary>
    /// The magnification filter properties use the same wrapper pattern with their own enum,
    /// TextureCubeMagFilter_type, and their own backing fields. Their shared Description replaces
    /// the wrap text.
    /// </summary>
    [Category("TextureUnit24")]
    [ReadOnly(true)]
    [Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured." +
      "\n\n" +
      "GL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.")]
    public TextureCubeMagFilter_type TextureCubeMagFilter_24
    {
      get
      {
        // m_TextureCubeMagFilter_24.m_data is read as a uint, narrowed to int and then cast to the
        // enum. A stored 1 becomes (TextureCubeMagFilter_type)1.
        return (TextureCubeMagFilter_type)(int)m_TextureCubeMagFilter_24.m_data;
      }
      set
      {
        // The filter for unit 24 lives in its own field, separate from the wrap setting of the
        // same unit.
        m_TextureCubeMagFilter_24.m_data = (uint)value;
      }
    }
    [Category("TextureUnit25")]
    [ReadOnly(true)]
    [Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured." +
      "\n\n" +
      "GL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.")]
    public TextureCubeMagFilter_type TextureCubeMagFilter_25
    {
      get
      {
        // Unit 25's filter is read from m_TextureCubeMagFilter_25 on every call. Nothing is cached
        // in the property.
        return (TextureCubeMagFilter_type)(int)m_TextureCubeMagFilter_25.m_data;
      }
      set
      {
        m_TextureCubeMagFilter_25.m_data = (uint)value;
      }
    }
    [Category("TextureUnit26")]
    [ReadOnly(true)]
    [Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured." +
      "\n\n" +
      "GL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.")]
    public TextureCubeMagFilter_type TextureCubeMagFilter_26
    {
      get
      {
        return (TextureCubeMagFilter_type)(int)m_TextureCubeMagFilter_26.m_data;
      }
      set
      {
        // A filter value written for unit 26 is stored as its number, with no check that the enum
        // names it.
        m_TextureCubeMagFilter_26.m_data = (uint)value;
      }
    }
    [Category("TextureUnit27")]
    [ReadOnly(true)]
    [Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured." +
      "\n\n" +
      "GL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.")]
    public TextureCubeMagFilter_type TextureCubeMagFilter_27
    {
      get
      {
        // For unit 27, an m_data of 0 reads back as (TextureCubeMagFilter_type)0, whether or not a
        // member has that value.
        return (TextureCubeMagFilter_type)(int)m_TextureCubeMagFilter_27.m_data;
      }
      set
      {
        m_TextureCubeMagFilter_27.m_data = (uint)value;
      }
    }
    [Category("TextureUnit28")]
    [ReadOnly(true)]
    [Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured." +
      "\n\n" +
      "GL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.")]
    public TextureCubeMagFilter_type TextureCubeMagFilter_28
    {
      get
      {
        return (TextureCubeMagFilter_type)(int)m_TextureCubeMagFilter_28.m_data;
      }
      set
      {
        // Writes to unit 28's filter change only m_TextureCubeMagFilter_28.m_data.
        m_TextureCubeMagFilter_28.m_data = (uint)value;
      }
    }
    [Category("TextureUnit29")]
    [ReadOnly(true)]
    [Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured." +
      "\n\n" +
      "GL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.")]
    public TextureCubeMagFilter_type TextureCubeMagFilter_29
    {
      get
      {
        return (TextureCubeMagFilter_type)(int)m_TextureCubeMagFilter_29.m_data;
      }
      set
      {
        // Unit 29's filter setter stores the numeric value. The getter's int step then returns it
        // unchanged for values up to int.MaxValue.
        m_TextureCubeMagFilter_29.m_data = (uint)value;
      }
    }
    /// <summary>
    /// TextureUnit30 is the last category that holds both a wrap property and a filter property.
    /// </summary>
    [Category("TextureUnit30")]
    [ReadOnly(true)]
    [Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured." +
      "\n\n" +
      "GL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.")]
    public TextureCubeMagFilter_type TextureCubeMagFilter_30
    {
      get
      {
        return (TextureCubeMagFilter_type)(int)m_TextureCubeMagFilter_30.m_data;
      }
      set
      {
        m_TextureCubeMagFilter_30.m_data = (uint)value;
      }
    }
    /// <summary>
    /// TextureUnit31 is the highest unit category used here, and it groups only
    /// TextureCubeMagFilter_31.
    /// </summary>
    [Category("TextureUnit31")]
    [ReadOnly(true)]
    [Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured." +
      "\n\n" +
      "GL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.")]
    public TextureCubeMagFilter_type TextureCubeMagFilter_31
    {
      get
      {
        // Reading unit 31's filter follows the same uint-to-int-to-enum path as every other
        // property in the class.
        return (TextureCubeMagFilter_type)(int)m_TextureCubeMagFilter_31.m_data;
      }
      set
      {
        // Storing unit 31's filter completes the set. Each unit's value stays independent in its
        // own backing field.
        m_TextureCubeMagFilter_31.m_data = (uint)value;
      }
    }
  }
}
