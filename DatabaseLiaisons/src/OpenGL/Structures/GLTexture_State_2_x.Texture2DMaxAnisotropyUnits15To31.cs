/*
 * Exposes the maximum anisotropy value for texture units 15 through 31 of a GL texture state as
 * float properties, each forwarding get and set to the m_data of its own
 * m_Texture2DMaxAnisotropy_N member with the same suffix. The System.ComponentModel attributes
 * control how a property browser such as a PropertyGrid shows them: one TextureUnitN category per
 * unit, displayed as non-editable, with the extension's filtering text as help. No property
 * validates, clamps or converts, so each reads back exactly what was last stored in its member.
 */
using System.ComponentModel;
using Database;

namespace Database.Liaisons.OpenGL.Structures
{
    public partial class GLTexture_State_2_x : StateComponent
    {

        //EXT
        [ReadOnly(true)]
        [Category("TextureUnit15")]
        [Description("When the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is equal to 1.0, the GL uses an isotropic texture filtering approach as described in this section and Section 3.8.6.  However, when the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is greater than 1.0, the GL implementation should use a texture filtering scheme that accounts for a degree of anisotropy up to the smaller of the texture's value of TEXTURE_MAX_ANISTROPY_EXT or the implementation-defined value of MAX_TEXTURE_MAX_ANISTROPY_EXT.")]
        public float Texture2DMaxAnisotropy_15
        {
            // Reads m_data from the unit-15 member with no caching, so callers see the last value
            // written there, whether through this setter or by code that touches the member
            // directly.
            get { return m_Texture2DMaxAnisotropy_15.m_data; }
            // Stores the value exactly as given. Neither the 1.0 isotropic floor from the
            // description nor the implementation-defined maximum is enforced here.
            set { m_Texture2DMaxAnisotropy_15.m_data = value; }
        }
        /// <summary>
        /// Unit 16 follows the unit-15 pattern. The TextureUnit16 category is the only thing that
        /// groups this property with the rest of unit 16's state in a property browser, so it must
        /// match the numeric suffix.
        /// </summary>
        [ReadOnly(true)]
        [Category("TextureUnit16")]
        [Description("When the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is equal to 1.0, the GL uses an isotropic texture filtering approach as described in this section and Section 3.8.6.  However, when the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is greater than 1.0, the GL implementation should use a texture filtering scheme that accounts for a degree of anisotropy up to the smaller of the texture's value of TEXTURE_MAX_ANISTROPY_EXT or the implementation-defined value of MAX_TEXTURE_MAX_ANISTROPY_EXT.")]
        public float Texture2DMaxAnisotropy_16
        {
            // The getter only reads, so showing the property in a grid does not change the stored
            // state.
            get { return m_Texture2DMaxAnisotropy_16.m_data; }
            set { m_Texture2DMaxAnisotropy_16.m_data = value; }
        }
        /// <summary>
        /// ReadOnly(true) only tells designers to render the value as non-editable. The public
        /// setter below can still be called from code, so the attribute gives no protection at run
        /// time.
        /// </summary>
        [ReadOnly(true)]
        [Category("TextureUnit17")]
        [Description("When the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is equal to 1.0, the GL uses an isotropic texture filtering approach as described in this section and Section 3.8.6.  However, when the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is greater than 1.0, the GL implementation should use a texture filtering scheme that accounts for a degree of anisotropy up to the smaller of the texture's value of TEXTURE_MAX_ANISTROPY_EXT or the implementation-defined value of MAX_TEXTURE_MAX_ANISTROPY_EXT.")]
        public float Texture2DMaxAnisotropy_17
        {
            get { return m_Texture2DMaxAnisotropy_17.m_data; }
            // The setter writes into the member's m_data rather than replacing the member. Any
            // other data that member carries is left untouched.
            set { m_Texture2DMaxAnisotropy_17.m_data = value; }
        }
        /// <summary>
        /// When adding, removing or renumbering a unit, change the property name, the Category
        /// string and the backing member together. A mismatch would show one unit's value under
        /// another unit's heading.
        /// </summary>
        [ReadOnly(true)]
        [Category("TextureUnit18")]
        [Description("When the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is equal to 1.0, the GL uses an isotropic texture filtering approach as described in this section and Section 3.8.6.  However, when the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is greater than 1.0, the GL implementation should use a texture filtering scheme that accounts for a degree of anisotropy up to the smaller of the texture's value of TEXTURE_MAX_ANISTROPY_EXT or the implementation-defined value of MAX_TEXTURE_MAX_ANISTROPY_EXT.")]
        public float Texture2DMaxAnisotropy_18
        {
            get { return m_Texture2DMaxAnisotropy_18.m_data; }
            set { m_Texture2DMaxAnisotropy_18.m_data = value; }
        }
        /// <summary>
        /// The Description string is identical for every unit and only appears as help text in a
        /// property browser. It has no effect on what is stored or returned.
        /// </summary>
        [ReadOnly(true)]
        [Category("TextureUnit19")]
        [Description("When the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is equal to 1.0, the GL uses an isotropic texture filtering approach as described in this section and Section 3.8.6.  However, when the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is greater than 1.0, the GL implementation should use a texture filtering scheme that accounts for a degree of anisotropy up to the smaller of the texture's value of TEXTURE_MAX_ANISTROPY_EXT or the implementation-defined value of MAX_TEXTURE_MAX_ANISTROPY_EXT.")]
        public float Texture2DMaxAnisotropy_19
        {
            get { return m_Texture2DMaxAnisotropy_19.m_data; }
            set { m_Texture2DMaxAnisotropy_19.m_data = value; }
        }
        /// <summary>
        /// Unit 20 repeats the pattern unchanged. Values here are independent of unit 19 and unit
        /// 21, because each property has its own backing member.
        /// </summary>
        [ReadOnly(true)]
        [Category("TextureUnit20")]
        [Description("When the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is equal to 1.0, the GL uses an isotropic texture filtering approach as described in this section and Section 3.8.6.  However, when the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is greater than 1.0, the GL implementation should use a texture filtering scheme that accounts for a degree of anisotropy up to the smaller of the texture's value of TEXTURE_MAX_ANISTROPY_EXT or the implementation-defined value of MAX_TEXTURE_MAX_ANISTROPY_EXT.")]
        public float Texture2DMaxAnisotropy_20
        {
            get { return m_Texture2DMaxAnisotropy_20.m_data; }
            // A negative, zero or NaN value passes through unchanged. Any range handling has to
            // happen wherever the value is later used.
            set { m_Texture2DMaxAnisotropy_20.m_data = value; }
        }
        /// <summary>
        /// The TextureUnit21 category places this under its own heading. The property name alone
        /// would not group it with unit 21's other settings.
        /// </summary>
        [ReadOnly(true)]
        [Category("TextureUnit21")]
        [Description("When the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is equal to 1.0, the GL uses an isotropic texture filtering approach as described in this section and Section 3.8.6.  However, when the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is greater than 1.0, the GL implementation should use a texture filtering scheme that accounts for a degree of anisotropy up to the smaller of the texture's value of TEXTURE_MAX_ANISTROPY_EXT or the implementation-defined value of MAX_TEXTURE_MAX_ANISTROPY_EXT.")]
        public float Texture2DMaxAnisotropy_21
        {
            get { return m_Texture2DMaxAnisotropy_21.m_data; }
            set { m_Texture2DMaxAnisotropy_21.m_data = value; }
        }
        /// <summary>
        /// Unit 22 follows the same contract: a float read and written through m_data, and
        /// displayed read-only.
        /// </summary>
        [ReadOnly(true)]
        [Category("TextureUnit22")]
        [Description("When the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is equal to 1.0, the GL uses an isotropic texture filtering approach as described in this section and Section 3.8.6.  However, when the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is greater than 1.0, the GL implementation should use a texture filtering scheme that accounts for a degree of anisotropy up to the smaller of the texture's value of TEXTURE_MAX_ANISTROPY_EXT or the implementation-defined value of MAX_TEXTURE_MAX_ANISTROPY_EXT.")]
        public float Texture2DMaxAnisotropy_22
        {
            get { return m_Texture2DMaxAnisotropy_22.m_data; }
            set { m_Texture2DMaxAnisotropy_22.m_data = value; }
        }
        /// <summary>
        /// Unit 23. Because every accessor is a direct field forward, reading all seventeen
        /// properties costs only field accesses and no computation.
        /// </summary>
        [ReadOnly(true)]
        [Category("TextureUnit23")]
        [Description("When the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is equal to 1.0, the GL uses an isotropic texture filtering approach as described in this section and Section 3.8.6.  However, when the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is greater than 1.0, the GL implementation should use a texture filtering scheme that accounts for a degree of anisotropy up to the smaller of the texture's value of TEXTURE_MAX_ANISTROPY_EXT or the implementation-defined value of MAX_TEXTURE_MAX_ANISTROPY_EXT.")]
        public float Texture2DMaxAnisotropy_23
        {
            get { return m_Texture2DMaxAnisotropy_23.m_data; }
            set { m_Texture2DMaxAnisotropy_23.m_data = value; }
        }
        /// <summary>
        /// Unit 24 keeps the same Category-to-suffix rule. TextureUnit24 pairs with
        /// Texture2DMaxAnisotropy_24 and m_Texture2DMaxAnisotropy_24.
        /// </summary>
        [ReadOnly(true)]
        [Category("TextureUnit24")]
        [Description("When the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is equal to 1.0, the GL uses an isotropic texture filtering approach as described in this section and Section 3.8.6.  However, when the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is greater than 1.0, the GL implementation should use a texture filtering scheme that accounts for a degree of anisotropy up to the smaller of the texture's value of TEXTURE_MAX_ANISTROPY_EXT or the implementation-defined value of MAX_TEXTURE_MAX_ANISTROPY_EXT.")]
        public float Texture2DMaxAnisotropy_24
        {
            get { return m_Texture2DMaxAnisotropy_24.m_data; }
            set { m_Texture2DMaxAnisotropy_24.m_data = value; }
        }
        /// <summary>
        /// Unit 25 adds no logic beyond the shared forwarding pattern, so changes to how the value
        /// is stored belong in the backing member's type, not here.
        /// </summary>
        [ReadOnly(true)]
        [Category("TextureUnit25")]
        [Description("When the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is equal to 1.0, the GL uses an isotropic texture filtering approach as described in this section and Section 3.8.6.  However, when the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is greater than 1.0, the GL implementation should use a texture filtering scheme that accounts for a degree of anisotropy up to the smaller of the texture's value of TEXTURE_MAX_ANISTROPY_EXT or the implementation-defined value of MAX_TEXTURE_MAX_ANISTROPY_EXT.")]
        public float Texture2DMaxAnisotropy_25
        {
            get { return m_Texture2DMaxAnisotropy_25.m_data; }
            set { m_Texture2DMaxAnisotropy_25.m_data = value; }
        }
        /// <summary>
        /// Unit 26. As with the other units, setting the same value twice simply overwrites m_data
        /// and raises no change notification.
        /// </summary>
        [ReadOnly(true)]
        [Category("TextureUnit26")]
        [Description("When the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is equal to 1.0, the GL uses an isotropic texture filtering approach as described in this section and Section 3.8.6.  However, when the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is greater than 1.0, the GL implementation should use a texture filtering scheme that accounts for a degree of anisotropy up to the smaller of the texture's value of TEXTURE_MAX_ANISTROPY_EXT or the implementation-defined value of MAX_TEXTURE_MAX_ANISTROPY_EXT.")]
        public float Texture2DMaxAnisotropy_26
        {
            get { return m_Texture2DMaxAnisotropy_26.m_data; }
            set { m_Texture2DMaxAnisotropy_26.m_data = value; }
        }
        /// <summary>
        /// Unit 27 is displayed read-only like the rest. Editing it requires code that calls the
        /// setter or assigns the member.
        /// </summary>
        [ReadOnly(true)]
        [Category("TextureUnit27")]
        [Description("When the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is equal to 1.0, the GL uses an isotropic texture filtering approach as described in this section and Section 3.8.6.  However, when the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is greater than 1.0, the GL implementation should use a texture filtering scheme that accounts for a degree of anisotropy up to the smaller of the texture's value of TEXTURE_MAX_ANISTROPY_EXT or the implementation-defined value of MAX_TEXTURE_MAX_ANISTROPY_EXT.")]
        public float Texture2DMaxAnisotropy_27
        {
            get { return m_Texture2DMaxAnisotropy_27.m_data; }
            set { m_Texture2DMaxAnisotropy_27.m_data = value; }
        }
        /// <summary>
        /// Unit 28 mirrors the others. Copying this block to add a unit requires renaming all three
        /// suffix occurrences.
        /// </summary>
        [ReadOnly(true)]
        [Category("TextureUnit28")]
        [Description("When the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is equal to 1.0, the GL uses an isotropic texture filtering approach as described in this section and Section 3.8.6.  However, when the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is greater than 1.0, the GL implementation should use a texture filtering scheme that accounts for a degree of anisotropy up to the smaller of the texture's value of TEXTURE_MAX_ANISTROPY_EXT or the implementation-defined value of MAX_TEXTURE_MAX_ANISTROPY_EXT.")]
        public float Texture2DMaxAnisotropy_28
        {
            get { return m_Texture2DMaxAnisotropy_28.m_data; }
            set { m_Texture2DMaxAnisotropy_28.m_data = value; }
        }
        /// <summary>
        /// Unit 29. The stored float is whatever the caller supplies; nothing here relates it to
        /// the texture's actual filter mode.
        /// </summary>
        [ReadOnly(true)]
        [Category("TextureUnit29")]
        [Description("When the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is equal to 1.0, the GL uses an isotropic texture filtering approach as described in this section and Section 3.8.6.  However, when the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is greater than 1.0, the GL implementation should use a texture filtering scheme that accounts for a degree of anisotropy up to the smaller of the texture's value of TEXTURE_MAX_ANISTROPY_EXT or the implementation-defined value of MAX_TEXTURE_MAX_ANISTROPY_EXT.")]
        public float Texture2DMaxAnisotropy_29
        {
            get { return m_Texture2DMaxAnisotropy_29.m_data; }
            set { m_Texture2DMaxAnisotropy_29.m_data = value; }
        }
        /// <summary>
        /// Unit 30 keeps the same independent backing member, so writes here do not affect
        /// neighbouring units.
        /// </summary>
        [ReadOnly(true)]
        [Category("TextureUnit30")]
        [Description("When the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is equal to 1.0, the GL uses an isotropic texture filtering approach as described in this section and Section 3.8.6.  However, when the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is greater than 1.0, the GL implementation should use a texture filtering scheme that accounts for a degree of anisotropy up to the smaller of the texture's value of TEXTURE_MAX_ANISTROPY_EXT or the implementation-defined value of MAX_TEXTURE_MAX_ANISTROPY_EXT.")]
        public float Texture2DMaxAnisotropy_30
        {
            get { return m_Texture2DMaxAnisotropy_30.m_data; }
            set { m_Texture2DMaxAnisotropy_30.m_data = value; }
        }
        /// <summary>
        /// Unit 31 is the highest unit covered in this part of the class, and it uses the same
        /// forwarding and attributes as unit 15.
        /// </summary>
        [ReadOnly(true)]
        [Category("TextureUnit31")]
        [Description("When the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is equal to 1.0, the GL uses an isotropic texture filtering approach as described in this section and Section 3.8.6.  However, when the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is greater than 1.0, the GL implementation should use a texture filtering scheme that accounts for a degree of anisotropy up to the smaller of the texture's value of TEXTURE_MAX_ANISTROPY_EXT or the implementation-defined value of MAX_TEXTURE_MAX_ANISTROPY_EXT.")]
        public float Texture2DMaxAnisotropy_31
        {
            // Returns m_Texture2DMaxAnisotropy_31.m_data unchanged.
            get { return m_Texture2DMaxAnisotropy_31.m_data; }
            // Writes the value unvalidated into unit 31's member, in the same way as every other
            // unit.
            set { m_Texture2DMaxAnisotropy_31.m_data = value; }
        }
        
    }
}
