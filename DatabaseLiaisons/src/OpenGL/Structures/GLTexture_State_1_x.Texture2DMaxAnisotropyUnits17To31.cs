/*
 * Exposes the maximum anisotropy value of the 2D texture for texture units 17 through 31 as float
 * properties of the GLTexture_State_1_x state component. Each property reads and writes the m_data
 * member of its own numbered backing field, so the property and that field hold the same value.
 * Nothing is converted or checked on the way. The System.ComponentModel attributes let a designer
 * grid such as PropertyGrid show each value under its own TextureUnit category, with the GL rule
 * as help text and with editing turned off in the grid.
 */
#region Using Directives

using System.ComponentModel;

#endregion

namespace Database.Liaisons.OpenGL.Structures
{
    public partial class GLTexture_State_1_x : StateComponent
    {
        /// <summary>
        /// Category puts this value in a grid section for unit 17, and Description supplies the
        /// help text shown for it. ReadOnly(true) only tells designers not to offer editing, so
        /// code can still call the setter. The text describes taking the smaller of the texture's
        /// value and the implementation maximum: a texture value of 16 with a maximum of 8 filters
        /// with a degree of 8, and a value of 1.0 keeps isotropic filtering.
        /// </summary>
        [Category("TextureUnit17"), Description("When the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is equal to 1.0, the GL uses an isotropic texture filtering approach as described in this section and Section 3.8.6.  However, when the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is greater than 1.0, the GL implementation should use a texture filtering scheme that accounts for a degree of anisotropy up to the smaller of the texture's value of TEXTURE_MAX_ANISTROPY_EXT or the implementation-defined value of MAX_TEXTURE_MAX_ANISTROPY_EXT."), ReadOnly(true)]
        public float Texture2DMaxAnisotropy_17
        {
            // Returns the stored number without asking the GL, so the result is whatever was last
            // written to the backing field.
            get
            {
                return m_Texture2DMaxAnisotropy_17.m_data;
            }
            // The setter stays public even though the grid treats the property as read-only, which
            // lets state-capturing code fill the value in.
            set
            {
                // The value is stored as given. A value below 1.0 or above the implementation
                // maximum is kept unchanged, and the cast leaves the float as it is.
                m_Texture2DMaxAnisotropy_17.m_data = (float)value;
            }
        }

        /// <summary>
        /// Unit 18 follows the same pattern as unit 17, with only the category and the backing
        /// field changed. The order of attributes inside the brackets has no effect in C#.
        /// </summary>
        [Category("TextureUnit18"), ReadOnly(true), Description("When the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is equal to 1.0, the GL uses an isotropic texture filtering approach as described in this section and Section 3.8.6.  However, when the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is greater than 1.0, the GL implementation should use a texture filtering scheme that accounts for a degree of anisotropy up to the smaller of the texture's value of TEXTURE_MAX_ANISTROPY_EXT or the implementation-defined value of MAX_TEXTURE_MAX_ANISTROPY_EXT.")]
        public float Texture2DMaxAnisotropy_18
        {
            get
            {
                // Reads unit 18's own field, so values for different units never share storage.
                return m_Texture2DMaxAnisotropy_18.m_data;
            }
            set
            {
                // Writing here changes only unit 18. Any other unit's property keeps its value.
                m_Texture2DMaxAnisotropy_18.m_data = (float)value;
            }
        }

        /// <summary>
        /// The category name must match the unit number of the backing field below, or the grid
        /// would file this value under the wrong unit.
        /// </summary>
        [Category("TextureUnit19"), ReadOnly(true), Description("When the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is equal to 1.0, the GL uses an isotropic texture filtering approach as described in this section and Section 3.8.6.  However, when the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is greater than 1.0, the GL implementation should use a texture filtering scheme that accounts for a degree of anisotropy up to the smaller of the texture's value of TEXTURE_MAX_ANISTROPY_EXT or the implementation-defined value of MAX_TEXTURE_MAX_ANISTROPY_EXT.")]
        public float Texture2DMaxAnisotropy_19
        {
            get
            {
                return m_Texture2DMaxAnisotropy_19.m_data;
            }
            set
            {
                m_Texture2DMaxAnisotropy_19.m_data = (float)value;
            }
        }

        /// <summary>
        /// Unit 20 uses the same help text as every other unit here, because the filtering rule
        /// does not depend on which unit the texture is bound to.
        /// </summary>
        [Category("TextureUnit20"), Description("When the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is equal to 1.0, the GL uses an isotropic texture filtering approach as described in this section and Section 3.8.6.  However, when the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is greater than 1.0, the GL implementation should use a texture filtering scheme that accounts for a degree of anisotropy up to the smaller of the texture's value of TEXTURE_MAX_ANISTROPY_EXT or the implementation-defined value of MAX_TEXTURE_MAX_ANISTROPY_EXT."), ReadOnly(true)]
        public float Texture2DMaxAnisotropy_20
        {
            get
            {
                return m_Texture2DMaxAnisotropy_20.m_data;
            }
            set
            {
                // A plain field write with no notification, so a grid showing this value updates
                // only when it next reads the property.
                m_Texture2DMaxAnisotropy_20.m_data = (float)value;
            }
        }

        /// <summary>
        /// Unit 21 follows the same pattern as the other units, with its own category and backing
        /// field.
        /// </summary>
        [Category("TextureUnit21"), Description("When the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is equal to 1.0, the GL uses an isotropic texture filtering approach as described in this section and Section 3.8.6.  However, when the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is greater than 1.0, the GL implementation should use a texture filtering scheme that accounts for a degree of anisotropy up to the smaller of the texture's value of TEXTURE_MAX_ANISTROPY_EXT or the implementation-defined value of MAX_TEXTURE_MAX_ANISTROPY_EXT."), ReadOnly(true)]
        public float Texture2DMaxAnisotropy_21
        {
            get
            {
                return m_Texture2DMaxAnisotropy_21.m_data;
            }
            set
            {
                m_Texture2DMaxAnisotropy_21.m_data = (float)value;
            }
        }

        /// <summary>
        /// ReadOnly is listed first here. Attribute order in the list does not change how a
        /// designer treats the property.
        /// </summary>
        [ReadOnly(true), Category("TextureUnit22"), Description("When the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is equal to 1.0, the GL uses an isotropic texture filtering approach as described in this section and Section 3.8.6.  However, when the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is greater than 1.0, the GL implementation should use a texture filtering scheme that accounts for a degree of anisotropy up to the smaller of the texture's value of TEXTURE_MAX_ANISTROPY_EXT or the implementation-defined value of MAX_TEXTURE_MAX_ANISTROPY_EXT.")]
        public float Texture2DMaxAnisotropy_22
        {
            get
            {
                return m_Texture2DMaxAnisotropy_22.m_data;
            }
            set
            {
                // As with the other units, the number is stored without clamping to the
                // implementation-defined limit.
                m_Texture2DMaxAnisotropy_22.m_data = (float)value;
            }
        }

        /// <summary>
        /// Unit 23: the category, the property name suffix and the backing field suffix all use the
        /// same number.
        /// </summary>
        [Category("TextureUnit23"), Description("When the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is equal to 1.0, the GL uses an isotropic texture filtering approach as described in this section and Section 3.8.6.  However, when the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is greater than 1.0, the GL implementation should use a texture filtering scheme that accounts for a degree of anisotropy up to the smaller of the texture's value of TEXTURE_MAX_ANISTROPY_EXT or the implementation-defined value of MAX_TEXTURE_MAX_ANISTROPY_EXT."), ReadOnly(true)]
        public float Texture2DMaxAnisotropy_23
        {
            get
            {
                return m_Texture2DMaxAnisotropy_23.m_data;
            }
            set
            {
                m_Texture2DMaxAnisotropy_23.m_data = (float)value;
            }
        }

        /// <summary>
        /// Unit 24 follows the same pattern, with ReadOnly placed first. That order has no effect.
        /// </summary>
        [ReadOnly(true), Category("TextureUnit24"), Description("When the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is equal to 1.0, the GL uses an isotropic texture filtering approach as described in this section and Section 3.8.6.  However, when the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is greater than 1.0, the GL implementation should use a texture filtering scheme that accounts for a degree of anisotropy up to the smaller of the texture's value of TEXTURE_MAX_ANISTROPY_EXT or the implementation-defined value of MAX_TEXTURE_MAX_ANISTROPY_EXT.")]
        public float Texture2DMaxAnisotropy_24
        {
            get
            {
                return m_Texture2DMaxAnisotropy_24.m_data;
            }
            set
            {
                // Writes only unit 24's field.
                m_Texture2DMaxAnisotropy_24.m_data = (float)value;
            }
        }

        /// <summary>
        /// Category appears last in this attribute list, but the grid still places the value in the
        /// TextureUnit25 section.
        /// </summary>
        [ReadOnly(true), Description("When the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is equal to 1.0, the GL uses an isotropic texture filtering approach as described in this section and Section 3.8.6.  However, when the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is greater than 1.0, the GL implementation should use a texture filtering scheme that accounts for a degree of anisotropy up to the smaller of the texture's value of TEXTURE_MAX_ANISTROPY_EXT or the implementation-defined value of MAX_TEXTURE_MAX_ANISTROPY_EXT."), Category("TextureUnit25")]
        public float Texture2DMaxAnisotropy_25
        {
            get
            {
                return m_Texture2DMaxAnisotropy_25.m_data;
            }
            set
            {
                m_Texture2DMaxAnisotropy_25.m_data = (float)value;
            }
        }

        /// <summary>
        /// Unit 26 follows the same pattern, with its own category and its own backing field.
        /// </summary>
        [Category("TextureUnit26"), Description("When the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is equal to 1.0, the GL uses an isotropic texture filtering approach as described in this section and Section 3.8.6.  However, when the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is greater than 1.0, the GL implementation should use a texture filtering scheme that accounts for a degree of anisotropy up to the smaller of the texture's value of TEXTURE_MAX_ANISTROPY_EXT or the implementation-defined value of MAX_TEXTURE_MAX_ANISTROPY_EXT."), ReadOnly(true)]
        public float Texture2DMaxAnisotropy_26
        {
            get
            {
                return m_Texture2DMaxAnisotropy_26.m_data;
            }
            set
            {
                m_Texture2DMaxAnisotropy_26.m_data = (float)value;
            }
        }

        /// <summary>
        /// Unit 27: a value of exactly 1.0 means isotropic filtering, and anything larger allows
        /// anisotropic filtering up to the smaller of the two limits.
        /// </summary>
        [Category("TextureUnit27"), Description("When the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is equal to 1.0, the GL uses an isotropic texture filtering approach as described in this section and Section 3.8.6.  However, when the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is greater than 1.0, the GL implementation should use a texture filtering scheme that accounts for a degree of anisotropy up to the smaller of the texture's value of TEXTURE_MAX_ANISTROPY_EXT or the implementation-defined value of MAX_TEXTURE_MAX_ANISTROPY_EXT."), ReadOnly(true)]
        public float Texture2DMaxAnisotropy_27
        {
            get
            {
                return m_Texture2DMaxAnisotropy_27.m_data;
            }
            set
            {
                m_Texture2DMaxAnisotropy_27.m_data = (float)value;
            }
        }

        /// <summary>
        /// Unit 28 follows the same pattern as the others.
        /// </summary>
        [Category("TextureUnit28"), ReadOnly(true), Description("When the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is equal to 1.0, the GL uses an isotropic texture filtering approach as described in this section and Section 3.8.6.  However, when the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is greater than 1.0, the GL implementation should use a texture filtering scheme that accounts for a degree of anisotropy up to the smaller of the texture's value of TEXTURE_MAX_ANISTROPY_EXT or the implementation-defined value of MAX_TEXTURE_MAX_ANISTROPY_EXT.")]
        public float Texture2DMaxAnisotropy_28
        {
            get
            {
                return m_Texture2DMaxAnisotropy_28.m_data;
            }
            set
            {
                m_Texture2DMaxAnisotropy_28.m_data = (float)value;
            }
        }

        /// <summary>
        /// Unit 29: for example, a value of 4.0 with an implementation maximum of 16 filters with a
        /// degree of up to 4.
        /// </summary>
        [Category("TextureUnit29"), Description("When the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is equal to 1.0, the GL uses an isotropic texture filtering approach as described in this section and Section 3.8.6.  However, when the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is greater than 1.0, the GL implementation should use a texture filtering scheme that accounts for a degree of anisotropy up to the smaller of the texture's value of TEXTURE_MAX_ANISTROPY_EXT or the implementation-defined value of MAX_TEXTURE_MAX_ANISTROPY_EXT."), ReadOnly(true)]
        public float Texture2DMaxAnisotropy_29
        {
            get
            {
                return m_Texture2DMaxAnisotropy_29.m_data;
            }
            set
            {
                m_Texture2DMaxAnisotropy_29.m_data = (float)value;
            }
        }

        /// <summary>
        /// Unit 30 follows the same pattern, grouped under its own category.
        /// </summary>
        [Category("TextureUnit30"), Description("When the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is equal to 1.0, the GL uses an isotropic texture filtering approach as described in this section and Section 3.8.6.  However, when the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is greater than 1.0, the GL implementation should use a texture filtering scheme that accounts for a degree of anisotropy up to the smaller of the texture's value of TEXTURE_MAX_ANISTROPY_EXT or the implementation-defined value of MAX_TEXTURE_MAX_ANISTROPY_EXT."), ReadOnly(true)]
        public float Texture2DMaxAnisotropy_30
        {
            get
            {
                return m_Texture2DMaxAnisotropy_30.m_data;
            }
            set
            {
                m_Texture2DMaxAnisotropy_30.m_data = (float)value;
            }
        }

        /// <summary>
        /// Unit 31 is the highest unit exposed in this set of properties. Adding another unit means
        /// adding a matching property, category and backing field in the same form.
        /// </summary>
        [Category("TextureUnit31"), ReadOnly(true), Description("When the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is equal to 1.0, the GL uses an isotropic texture filtering approach as described in this section and Section 3.8.6.  However, when the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is greater than 1.0, the GL implementation should use a texture filtering scheme that accounts for a degree of anisotropy up to the smaller of the texture's value of TEXTURE_MAX_ANISTROPY_EXT or the implementation-defined value of MAX_TEXTURE_MAX_ANISTROPY_EXT.")]
        public float Texture2DMaxAnisotropy_31
        {
            get
            {
                // Returns the last value stored for unit 31.
                return m_Texture2DMaxAnisotropy_31.m_data;
            }
            set
            {
                // Stores the value for unit 31 as given, without range checks.
                m_Texture2DMaxAnisotropy_31.m_data = (float)value;
            }
        }
    }
}
