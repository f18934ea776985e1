using System;
using System.Linq;
using System.ComponentModel;

namespace Database.Liaisons.OpenGL.Structures
{
    #region GLTexture_State_1_x
    //======================================================================================================================////
    /// <summary>
    /// define a OpenGL StateComponent for Texture GLstates
    /// </summary>
    //======================================================================================================================////

    public partial class GLTexture_State_1_x : StateComponent
    {

        #region GLTexture_State_1_x_varibles
        //==================================================================================//
        /// <summary>

        /// TextureUnit09
        /// </summary>
        //==================================================================================//


        [Category("TextureUnit09")]
        [ReadOnly(true)]
        /// <summary>
        /// $TEXTURE2D TEXTURE_GENERATE_MIPMAP _9 Sets the automatic mipmap  generation parameter. If set to  GL_TRUE, making any change to the  interior texels of the level_base array  of a mipmap will also compute a  complete set of mipmap arrays derived  from the modified level_base array.  Array levels level_base+1 through p  are replaced with the derived arrays,  regardless of their previous contents.  All other mipmap arrays, including  the level_base array, are left  unchanged by this computation.
        /// </summary>
        [Description("Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation.")]


        public bool Texture2DGenerateMipmap_9
        {
            // The getter hands back the captured value as stored in the backing member's m_data,
            // with no conversion or lookup. A GL_TRUE captured for this flag therefore shows as
            // true in the grid, and GL_FALSE as false.
            get { return m_Texture2DGenerateMipmap_9.m_data; }
            // The setter stays public even though the property carries ReadOnly(true). That
            // attribute only stops a PropertyGrid or designer from editing the value. Code can
            // still overwrite the captured state through this setter.
            set { m_Texture2DGenerateMipmap_9.m_data = value; }
        }

        /// <summary>
        /// Category names are padded to two digits because a PropertyGrid orders categories by
        /// name. With padding, "TextureUnit09" comes before "TextureUnit10". An unpadded
        /// "TextureUnit9" would sort after "TextureUnit10" and break the numeric order of the
        /// units.
        /// </summary>
        [Category("TextureUnit10")]
        [ReadOnly(true)]
        /// <summary>
        /// $TEXTURE2D TEXTURE_GENERATE_MIPMAP _10 Sets the automatic mipmap  generation parameter. If set to  GL_TRUE, making any change to the  interior texels of the level_base array  of a mipmap will also compute a  complete set of mipmap arrays derived  from the modified level_base array.  Array levels level_base+1 through p  are replaced with the derived arrays,  regardless of their previous contents.  All other mipmap arrays, including  the level_base array, are left  unchanged by this computation.
        /// </summary>
        [Description("Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation.")]

        public bool Texture2DGenerateMipmap_10
        {
            // When this flag is true, a change to the interior texels of the level_base image
            // rebuilds levels level_base+1 through p. For example, a 256x256 image at base level 0
            // gives p = log2(256) = 8, so levels 1 to 8 (128x128 down to 1x1) are replaced.
            get { return m_Texture2DGenerateMipmap_10.m_data; }
            // Writing here changes only the recorded value shown to the user. Nothing in this
            // setter talks to GL, so the captured frame's texture is unaffected.
            set { m_Texture2DGenerateMipmap_10.m_data = value; }
        }

        /// <summary>
        /// Every property of one unit must use exactly the same category string to appear under one
        /// heading. This property and Texture2DMaxAnisotropy_11 both use "TextureUnit11". A typo in
        /// either string would split that unit into two groups.
        /// </summary>
        [Category("TextureUnit11")]
        [ReadOnly(true)]
        /// <summary>
        /// $TEXTURE2D TEXTURE_GENERATE_MIPMAP _11 Sets the automatic mipmap  generation parameter. If set to  GL_TRUE, making any change to the  interior texels of the level_base array  of a mipmap will also compute a  complete set of mipmap arrays derived  from the modified level_base array.  Array levels level_base+1 through p  are replaced with the derived arrays,  regardless of their previous contents.  All other mipmap arrays, including  the level_base array, are left  unchanged by this computation.
        /// </summary>
        [Description("Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation.")]


        public bool Texture2DGenerateMipmap_11
        {
            // Only a change to the level_base image triggers the rebuild. Edits to any other level
            // leave the mipmap chain as it was, even when this flag is true.
            get { return m_Texture2DGenerateMipmap_11.m_data; }
            set { m_Texture2DGenerateMipmap_11.m_data = value; }
        }

        /// <summary>
        /// The order of ReadOnly and Category makes no difference, because attributes are read as a
        /// set. Some properties list ReadOnly first and others list Category first, with the same
        /// result.
        /// </summary>
        [ReadOnly(true)]
        [Category("TextureUnit12")]
        /// <summary>
        /// $TEXTURE2D TEXTURE_GENERATE_MIPMAP _12 Sets the automatic mipmap  generation parameter. If set to  GL_TRUE, making any change to the  interior texels of the level_base array  of a mipmap will also compute a  complete set of mipmap arrays derived  from the modified level_base array.  Array levels level_base+1 through p  are replaced with the derived arrays,  regardless of their previous contents.  All other mipmap arrays, including  the level_base array, are left  unchanged by this computation.
        /// </summary>
        [Description("Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation.")]

        public bool Texture2DGenerateMipmap_12
        {
            // The level_base image itself is never rewritten by generation. Turning this flag on
            // does not alter the base texels that a frame uploaded.
            get { return m_Texture2DGenerateMipmap_12.m_data; }
            set { m_Texture2DGenerateMipmap_12.m_data = value; }
        }

        /// <summary>
        /// The grid's help pane shows the Description text. The summary above the property is seen
        /// only in source and tooltips, so wording changes meant for users must go into the
        /// Description string.
        /// </summary>
        [ReadOnly(true)]
        [Category("TextureUnit13")]
        /// <summary>
        /// $TEXTURE2D TEXTURE_GENERATE_MIPMAP _13 Sets the automatic mipmap  generation parameter. If set to  GL_TRUE, making any change to the  interior texels of the level_base array  of a mipmap will also compute a  complete set of mipmap arrays derived  from the modified level_base array.  Array levels level_base+1 through p  are replaced with the derived arrays,  regardless of their previous contents.  All other mipmap arrays, including  the level_base array, are left  unchanged by this computation.
        /// </summary>
        [Description("Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation.")]

        public bool Texture2DGenerateMipmap_13
        {
            // For a non-square image the largest side sets the last level. For example, 64x16 at
            // base level 0 gives p = log2(64) = 6, so levels 1 to 6 are regenerated, ending at
            // 1x1.
            get { return m_Texture2DGenerateMipmap_13.m_data; }
            set { m_Texture2DGenerateMipmap_13.m_data = value; }
        }

        /// <summary>
        /// The property name's suffix maps to the category number padded to two digits. For
        /// example, Texture2DGenerateMipmap_14 goes under "TextureUnit14" and
        /// Texture2DMaxAnisotropy_0 under "TextureUnit00". A new unit has to follow the same
        /// mapping or it will land in the wrong group.
        /// </summary>
        [Category("TextureUnit14")]
        [ReadOnly(true)]
        /// <summary>
        /// $TEXTURE2D TEXTURE_GENERATE_MIPMAP _14 Sets the automatic mipmap  generation parameter. If set to  GL_TRUE, making any change to the  interior texels of the level_base array  of a mipmap will also compute a  complete set of mipmap arrays derived  from the modified level_base array.  Array levels level_base+1 through p  are replaced with the derived arrays,  regardless of their previous contents.  All other mipmap arrays, including  the level_base array, are left  unchanged by this computation.
        /// </summary>
        [Description("Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation.")]

        public bool Texture2DGenerateMipmap_14
        {
            // p counts from level_base, not from zero. With level_base 2 and a 32x32 image at
            // level 2, p = 2 + log2(32) = 7, so levels 3 to 7 are replaced.
            get { return m_Texture2DGenerateMipmap_14.m_data; }
            set { m_Texture2DGenerateMipmap_14.m_data = value; }
        }

        /// <summary>
        /// These generate-mipmap properties are typed bool, while the anisotropy properties are
        /// typed float. Code that reads these properties by reflection has to handle both types.
        /// </summary>
        [Category("TextureUnit15")]
        [ReadOnly(true)]
        /// <summary>
        /// $TEXTURE2D TEXTURE_GENERATE_MIPMAP _15 Sets the automatic mipmap  generation parameter. If set to  GL_TRUE, making any change to the  interior texels of the level_base array  of a mipmap will also compute a  complete set of mipmap arrays derived  from the modified level_base array.  Array levels level_base+1 through p  are replaced with the derived arrays,  regardless of their previous contents.  All other mipmap arrays, including  the level_base array, are left  unchanged by this computation.
        /// </summary>
        [Description("Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation.")]


        public bool Texture2DGenerateMipmap_15
        {
            // The getter performs no validation, so the grid shows exactly what was recorded for
            // this unit.
            get { return m_Texture2DGenerateMipmap_15.m_data; }
            set { m_Texture2DGenerateMipmap_15.m_data = value; }
        }

        /// <summary>
        /// Two-digit padding is enough only up to unit 99. A unit number of 100 or more would sort
        /// as "TextureUnit100" before "TextureUnit11".
        /// </summary>
        [ReadOnly(true)]
        [Category("TextureUnit16")]
        /// <summary>
        /// $TEXTURE2D TEXTURE_GENERATE_MIPMAP _16 Sets the automatic mipmap  generation parameter. If set to  GL_TRUE, making any change to the  interior texels of the level_base array  of a mipmap will also compute a  complete set of mipmap arrays derived  from the modified level_base array.  Array levels level_base+1 through p  are replaced with the derived arrays,  regardless of their previous contents.  All other mipmap arrays, including  the level_base array, are left  unchanged by this computation.
        /// </summary>
        [Description("Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation.")]

        public bool Texture2DGenerateMipmap_16
        {
            // Generation replaces the derived levels regardless of their previous contents.
            // Hand-authored data in levels above level_base is lost after a base change while this
            // flag is true.
            get { return m_Texture2DGenerateMipmap_16.m_data; }
            set { m_Texture2DGenerateMipmap_16.m_data = value; }
        }

        /// <summary>
        /// ReadOnly(true) greys the value out in the grid, but the grid still displays it, along
        /// with its category and description.
        /// </summary>
        [Category("TextureUnit17")]
        [ReadOnly(true)]
        /// <summary>
        /// $TEXTURE2D TEXTURE_GENERATE_MIPMAP _17 Sets the automatic mipmap  generation parameter. If set to  GL_TRUE, making any change to the  interior texels of the level_base array  of a mipmap will also compute a  complete set of mipmap arrays derived  from the modified level_base array.  Array levels level_base+1 through p  are replaced with the derived arrays,  regardless of their previous contents.  All other mipmap arrays, including  the level_base array, are left  unchanged by this computation.
        /// </summary>
        [Description("Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation.")]


        public bool Texture2DGenerateMipmap_17
        {
            // The property reads m_Texture2DGenerateMipmap_17.m_data on every call. A grid refresh
            // after the backing member changes shows the new value without any extra notification
            // code here.
            get { return m_Texture2DGenerateMipmap_17.m_data; }
            set { m_Texture2DGenerateMipmap_17.m_data = value; }
        }

        /// <summary>
        /// The Description string is identical for every unit. The category heading is the only
        /// thing in the grid that tells units apart.
        /// </summary>
        [ReadOnly(true)]
        [Category("TextureUnit18")]
        /// <summary>
        /// $TEXTURE2D TEXTURE_GENERATE_MIPMAP _18 Sets the automatic mipmap  generation parameter. If set to  GL_TRUE, making any change to the  interior texels of the level_base array  of a mipmap will also compute a  complete set of mipmap arrays derived  from the modified level_base array.  Array levels level_base+1 through p  are replaced with the derived arrays,  regardless of their previous contents.  All other mipmap arrays, including  the level_base array, are left  unchanged by this computation.
        /// </summary>
        [Description("Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation.")]

        public bool Texture2DGenerateMipmap_18
        {
            // The getter and setter both touch m_Texture2DGenerateMipmap_18 and no other unit's
            // member. Copying this block to add a unit means changing the suffix on the property
            // name, both accessors and the category.
            get { return m_Texture2DGenerateMipmap_18.m_data; }
            set { m_Texture2DGenerateMipmap_18.m_data = value; }
        }

        /// <summary>
        /// The unit number appears in four places: the category, the summary, the property name and
        /// the backing member. All four have to agree for the grid to show the right unit's value
        /// under the right heading.
        /// </summary>
        [ReadOnly(true)]
        [Category("TextureUnit19")]
        /// <summary>
        /// $TEXTURE2D TEXTURE_GENERATE_MIPMAP _19 Sets the automatic mipmap  generation parameter. If set to  GL_TRUE, making any change to the  interior texels of the level_base array  of a mipmap will also compute a  complete set of mipmap arrays derived  from the modified level_base array.  Array levels level_base+1 through p  are replaced with the derived arrays,  regardless of their previous contents.  All other mipmap arrays, including  the level_base array, are left  unchanged by this computation.
        /// </summary>
        [Description("Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation.")]

        public bool Texture2DGenerateMipmap_19
        {
            // A 1x1 base image gives p = level_base + log2(1) = level_base. The range level_base+1
            // through p is then empty, and generation replaces no levels even with this flag set.
            get { return m_Texture2DGenerateMipmap_19.m_data; }
            set { m_Texture2DGenerateMipmap_19.m_data = value; }
        }

        /// <summary>
        /// A PropertyGrid lists properties inside one category by display name. Within
        /// "TextureUnit20", Texture2DGenerateMipmap_20 therefore sorts before any
        /// Texture2DMaxAnisotropy entry for the same unit.
        /// </summary>
        [Category("TextureUnit20")]
        [ReadOnly(true)]
        /// <summary>
        /// $TEXTURE2D TEXTURE_GENERATE_MIPMAP _20 Sets the automatic mipmap  generation parameter. If set to  GL_TRUE, making any change to the  interior texels of the level_base array  of a mipmap will also compute a  complete set of mipmap arrays derived  from the modified level_base array.  Array levels level_base+1 through p  are replaced with the derived arrays,  regardless of their previous contents.  All other mipmap arrays, including  the level_base array, are left  unchanged by this computation.
        /// </summary>
        [Description("Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation.")]

        public bool Texture2DGenerateMipmap_20
        {
            // The getter returns the recorded flag even for a unit a frame never bound. Whether
            // such a unit holds a meaningful value depends on how the backing member was filled.
            get { return m_Texture2DGenerateMipmap_20.m_data; }
            set { m_Texture2DGenerateMipmap_20.m_data = value; }
        }

        /// <summary>
        /// The same four-way agreement on the unit number applies here: category "TextureUnit21"
        /// must match suffix _21 on the property and on the backing member.
        /// </summary>
        [ReadOnly(true)]
        [Category("TextureUnit21")]
        /// <summary>
        /// $TEXTURE2D TEXTURE_GENERATE_MIPMAP _21 Sets the automatic mipmap  generation parameter. If set to  GL_TRUE, making any change to the  interior texels of the level_base array  of a mipmap will also compute a  complete set of mipmap arrays derived  from the modified level_base array.  Array levels level_base+1 through p  are replaced with the derived arrays,  regardless of their previous contents.  All other mipmap arrays, including  the level_base array, are left  unchanged by this computation.
        /// </summary>
        [Description("Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation.")]

        public bool Texture2DGenerateMipmap_21
        {
            // GL applies generation at the moment the base level is changed, not when a texture is
            // sampled. The recorded flag tells the user whether base-level uploads in the frame
            // rebuilt the chain.
            get { return m_Texture2DGenerateMipmap_21.m_data; }
            set { m_Texture2DGenerateMipmap_21.m_data = value; }
        }

        /// <summary>
        /// The category string is matched exactly, including case. A heading spelled
        /// "Textureunit22" would show as a separate group in the grid.
        /// </summary>
        [Category("TextureUnit22")]
        [ReadOnly(true)]
        /// <summary>
        /// $TEXTURE2D TEXTURE_GENERATE_MIPMAP _22 Sets the automatic mipmap  generation parameter. If set to  GL_TRUE, making any change to the  interior texels of the level_base array  of a mipmap will also compute a  complete set of mipmap arrays derived  from the modified level_base array.  Array levels level_base+1 through p  are replaced with the derived arrays,  regardless of their previous contents.  All other mipmap arrays, including  the level_base array, are left  unchanged by this computation.
        /// </summary>
        [Description("Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation.")]


        public bool Texture2DGenerateMipmap_22
        {
            // Assigning the current value again through the setter is harmless here: it simply
            // overwrites m_data with the same bool.
            get { return m_Texture2DGenerateMipmap_22.m_data; }
            set { m_Texture2DGenerateMipmap_22.m_data = value; }
        }

        [Category("TextureUnit23")]
        [ReadOnly(true)]
        /// <summary>
        /// $TEXTURE2D TEXTURE_GENERATE_MIPMAP _23 Sets the automatic mipmap  generation parameter. If set to  GL_TRUE, making any change to the  interior texels of the level_base array  of a mipmap will also compute a  complete set of mipmap arrays derived  from the modified level_base array.  Array levels level_base+1 through p  are replaced with the derived arrays,  regardless of their previous contents.  All other mipmap arrays, including  the level_base array, are left  unchanged by this computation.
        /// </summary>
        [Description("Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation.")]

        public bool Texture2DGenerateMipmap_23
        {
            get { return m_Texture2DGenerateMipmap_23.m_data; }
            set { m_Texture2DGenerateMipmap_23.m_data = value; }
        }

        /// <summary>
        /// Property order in the source does not decide grid order. The grid sorts by category and
        /// then by name, so declaring units out of sequence still displays them in order.
        /// </summary>
        [Category("TextureUnit24")]
        [ReadOnly(true)]
        /// <summary>
        /// $TEXTURE2D TEXTURE_GENERATE_MIPMAP _24 Sets the automatic mipmap  generation parameter. If set to  GL_TRUE, making any change to the  interior texels of the level_base array  of a mipmap will also compute a  complete set of mipmap arrays derived  from the modified level_base array.  Array levels level_base+1 through p  are replaced with the derived arrays,  regardless of their previous contents.  All other mipmap arrays, including  the level_base array, are left  unchanged by this computation.
        /// </summary>
        [Description("Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation.")]


        public bool Texture2DGenerateMipmap_24
        {
            // For a 1024x512 base image at level 0, p = log2(1024) = 10, so levels 1 to 10 are
            // regenerated. The last level, 1x1, is reached once both sides have halved down to 1.
            get { return m_Texture2DGenerateMipmap_24.m_data; }
            set { m_Texture2DGenerateMipmap_24.m_data = value; }
        }

        [Category("TextureUnit25")]
        [ReadOnly(true)]
        /// <summary>
        /// $TEXTURE2D TEXTURE_GENERATE_MIPMAP _25 Sets the automatic mipmap  generation parameter. If set to  GL_TRUE, making any change to the  interior texels of the level_base array  of a mipmap will also compute a  complete set of mipmap arrays derived  from the modified level_base array.  Array levels level_base+1 through p  are replaced with the derived arrays,  regardless of their previous contents.  All other mipmap arrays, including  the level_base array, are left  unchanged by this computation.
        /// </summary>
        [Description("Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation.")]


        public bool Texture2DGenerateMipmap_25
        {
            get { return m_Texture2DGenerateMipmap_25.m_data; }
            set { m_Texture2DGenerateMipmap_25.m_data = value; }
        }

        /// <summary>
        /// Like the other generate-mipmap properties, this one carries both ReadOnly(true) and a
        /// public setter, so it is guarded only in the UI.
        /// </summary>
        [ReadOnly(true)]
        [Category("TextureUnit26")]
        /// <summary>
        /// $TEXTURE2D TEXTURE_GENERATE_MIPMAP _26 Sets the automatic mipmap  generation parameter. If set to  GL_TRUE, making any change to the  interior texels of the level_base array  of a mipmap will also compute a  complete set of mipmap arrays derived  from the modified level_base array.  Array levels level_base+1 through p  are replaced with the derived arrays,  regardless of their previous contents.  All other mipmap arrays, including  the level_base array, are left  unchanged by this computation.
        /// </summary>
        [Description("Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation.")]

        public bool Texture2DGenerateMipmap_26
        {
            // The getter has no side effects, so a grid may call it repeatedly while painting
            // without changing the record.
            get { return m_Texture2DGenerateMipmap_26.m_data; }
            set { m_Texture2DGenerateMipmap_26.m_data = value; }
        }

        [Category("TextureUnit27")]
        [ReadOnly(true)]
        /// <summary>
        /// $TEXTURE2D TEXTURE_GENERATE_MIPMAP _27 Sets the automatic mipmap  generation parameter. If set to  GL_TRUE, making any change to the  interior texels of the level_base array  of a mipmap will also compute a  complete set of mipmap arrays derived  from the modified level_base array.  Array levels level_base+1 through p  are replaced with the derived arrays,  regardless of their previous contents.  All other mipmap arrays, including  the level_base array, are left  unchanged by this computation.
        /// </summary>
        [Description("Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation.")]


        public bool Texture2DGenerateMipmap_27
        {
            get { return m_Texture2DGenerateMipmap_27.m_data; }
            set { m_Texture2DGenerateMipmap_27.m_data = value; }
        }

        /// <summary>
        /// The Description attribute text is shown verbatim in the grid's help pane, including any
        /// section references it contains.
        /// </summary>
        [Category("TextureUnit28")]
        [ReadOnly(true)]
        /// <summary>
        /// $TEXTURE2D TEXTURE_GENERATE_MIPMAP _28 Sets the automatic mipmap  generation parameter. If set to  GL_TRUE, making any change to the  interior texels of the level_base array  of a mipmap will also compute a  complete set of mipmap arrays derived  from the modified level_base array.  Array levels level_base+1 through p  are replaced with the derived arrays,  regardless of their previous contents.  All other mipmap arrays, including  the level_base array, are left  unchanged by this computation.
        /// </summary>
        [Description("Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation.")]

        public bool Texture2DGenerateMipmap_28
        {
            // The same backing pattern holds for this unit: the value lives in
            // m_Texture2DGenerateMipmap_28.m_data, and this property is only a view onto it.
            get { return m_Texture2DGenerateMipmap_28.m_data; }
            set { m_Texture2DGenerateMipmap_28.m_data = value; }
        }

        [ReadOnly(true)]
        [Category("TextureUnit29")]
        /// <summary>
        /// $TEXTURE2D TEXTURE_GENERATE_MIPMAP _29 Sets the automatic mipmap  generation parameter. If set to  GL_TRUE, making any change to the  interior texels of the level_base array  of a mipmap will also compute a  complete set of mipmap arrays derived  from the modified level_base array.  Array levels level_base+1 through p  are replaced with the derived arrays,  regardless of their previous contents.  All other mipmap arrays, including  the level_base array, are left  unchanged by this computation.
        /// </summary>
        [Description("Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation.")]

        public bool Texture2DGenerateMipmap_29
        {
            get { return m_Texture2DGenerateMipmap_29.m_data; }
            set { m_Texture2DGenerateMipmap_29.m_data = value; }
        }

        /// <summary>
        /// Categories "TextureUnit00" through "TextureUnit31" all sort correctly with two-digit
        /// padding, from 00 up to 31.
        /// </summary>
        [Category("TextureUnit30")]
        [ReadOnly(true)]
        /// <summary>
        /// $TEXTURE2D TEXTURE_GENERATE_MIPMAP _30 Sets the automatic mipmap  generation parameter. If set to  GL_TRUE, making any change to the  interior texels of the level_base array  of a mipmap will also compute a  complete set of mipmap arrays derived  from the modified level_base array.  Array levels level_base+1 through p  are replaced with the derived arrays,  regardless of their previous contents.  All other mipmap arrays, including  the level_base array, are left  unchanged by this computation.
        /// </summary>
        [Description("Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation.")]

        public bool Texture2DGenerateMipmap_30
        {
            // Under the rule for p, a 2x2 base image at level 0 gives p = 1. Only level 1 (1x1) is
            // regenerated.
            get { return m_Texture2DGenerateMipmap_30.m_data; }
            set { m_Texture2DGenerateMipmap_30.m_data = value; }
        }

        /// <summary>
        /// This is the highest unit with a generate-mipmap property here. The category and suffix
        /// both use 31, so it sorts last among the two-digit headings.
        /// </summary>
        [ReadOnly(true)]
        [Category("TextureUnit31")]
        /// <summary>
        /// $TEXTURE2D TEXTURE_GENERATE_MIPMAP _31 Sets the automatic mipmap  generation parameter. If set to  GL_TRUE, making any change to the  interior texels of the level_base array  of a mipmap will also compute a  complete set of mipmap arrays derived  from the modified level_base array.  Array levels level_base+1 through p  are replaced with the derived arrays,  regardless of their previous contents.  All other mipmap arrays, including  the level_base array, are left  unchanged by this computation.
        /// </summary>
        [Description("Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation.")]
        public bool Texture2DGenerateMipmap_31
        {
            get { return m_Texture2DGenerateMipmap_31.m_data; }
            set { m_Texture2DGenerateMipmap_31.m_data = value; }
        }
        /// <summary>
        /// Max anisotropy is stored as a float, not an int, because fractional degrees are valid. A
        /// value of 1.0 means plain isotropic filtering, and values above 1.0 allow anisotropic
        /// filtering.
        /// </summary>
        [Category("TextureUnit00")]
        [ReadOnly(true)]
        /// <summary>
        /// $TEXTURE2D TEXTURE_MAX_ANISOTROPY_EXT When the texture's value of  TEXTURE_MAX_ANISOTROPY_EXT is equal  to 1.0, the GL uses an isotropic  texture filtering approach as described  in this section and Section 3.8.6.  However, when the texture's value of  TEXTURE_MAX_ANISOTROPY_EXT is greater  than 1.0, the GL implementation should  use a texture filtering scheme that  accounts for a degree of anisotropy up  to the smaller of the texture's value  of TEXTURE_MAX_ANISTROPY_EXT or the  implementation-defined value of  MAX_TEXTURE_MAX_ANISTROPY_EXT.
        /// </summary>
        [Description("When the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is equal to 1.0, the GL uses an isotropic texture filtering approach as described in this section and Section 3.8.6.  However, when the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is greater than 1.0, the GL implementation should use a texture filtering scheme that accounts for a degree of anisotropy up to the smaller of the texture's value of TEXTURE_MAX_ANISTROPY_EXT or the implementation-defined value of MAX_TEXTURE_MAX_ANISTROPY_EXT.")]

        public float Texture2DMaxAnisotropy_0
        {
            // The getter returns the texture's own setting and applies no clamp. The degree
            // actually used is the smaller of this value and the implementation's
            // MAX_TEXTURE_MAX_ANISOTROPY_EXT. For example, a recorded 16.0 on an implementation
            // whose maximum is 8.0 filters at up to 8.0.
            get { return m_Texture2DMaxAnisotropy_0.m_data; }
            // The setter stores any float it is given, including values below 1.0, NaN or
            // infinity. No range check happens here.
            set { m_Texture2DMaxAnisotropy_0.m_data = value; }
        }

        /// <summary>
        /// Padding also covers the low units, so "TextureUnit01" sorts before "TextureUnit10". An
        /// unpadded "TextureUnit1" would still come first, but "TextureUnit2" would then sort after
        /// "TextureUnit10".
        /// </summary>
        [Category("TextureUnit01")]
        [ReadOnly(true)]
        /// <summary>
        /// $TEXTURE2D TEXTURE_MAX_ANISOTROPY_EXT When the texture's value of  TEXTURE_MAX_ANISOTROPY_EXT is equal  to 1.0, the GL uses an isotropic  texture filtering approach as described  in this section and Section 3.8.6.  However, when the texture's value of  TEXTURE_MAX_ANISOTROPY_EXT is greater  than 1.0, the GL implementation should  use a texture filtering scheme that  accounts for a degree of anisotropy up  to the smaller of the texture's value  of TEXTURE_MAX_ANISTROPY_EXT or the  implementation-defined value of  MAX_TEXTURE_MAX_ANISTROPY_EXT.
        /// </summary>
        [Description("When the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is equal to 1.0, the GL uses an isotropic texture filtering approach as described in this section and Section 3.8.6.  However, when the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is greater than 1.0, the GL implementation should use a texture filtering scheme that accounts for a degree of anisotropy up to the smaller of the texture's value of TEXTURE_MAX_ANISTROPY_EXT or the implementation-defined value of MAX_TEXTURE_MAX_ANISTROPY_EXT.")]

        public float Texture2DMaxAnisotropy_1
        {
            // Going the other way, a recorded 4.0 on an implementation whose maximum is 16.0
            // filters at up to 4.0. In that case the texture's setting is the limit.
            get { return m_Texture2DMaxAnisotropy_1.m_data; }
            set { m_Texture2DMaxAnisotropy_1.m_data = value; }
        }

        /// <summary>
        /// ReadOnly comes before Category here, and elsewhere the order is reversed. Either order
        /// yields the same attributes for the grid.
        /// </summary>
        [ReadOnly(true)]
        [Category("TextureUnit02")]
        /// <summary>
        /// $TEXTURE2D TEXTURE_MAX_ANISOTROPY_EXT When the texture's value of  TEXTURE_MAX_ANISOTROPY_EXT is equal  to 1.0, the GL uses an isotropic  texture filtering approach as described  in this section and Section 3.8.6.  However, when the texture's value of  TEXTURE_MAX_ANISOTROPY_EXT is greater  than 1.0, the GL implementation should  use a texture filtering scheme that  accounts for a degree of anisotropy up  to the smaller of the texture's value  of TEXTURE_MAX_ANISTROPY_EXT or the  implementation-defined value of  MAX_TEXTURE_MAX_ANISTROPY_EXT.
        /// </summary>
        [Description("When the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is equal to 1.0, the GL uses an isotropic texture filtering approach as described in this section and Section 3.8.6.  However, when the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is greater than 1.0, the GL implementation should use a texture filtering scheme that accounts for a degree of anisotropy up to the smaller of the texture's value of TEXTURE_MAX_ANISTROPY_EXT or the implementation-defined value of MAX_TEXTURE_MAX_ANISTROPY_EXT.")]

        public float Texture2DMaxAnisotropy_2
        {
            // The value compared against 1.0 is the float as recorded. A value such as 1.0000001
            // counts as greater than 1.0 and allows an anisotropic scheme, even though the grid
            // may display it as 1.
            get { return m_Texture2DMaxAnisotropy_2.m_data; }
            set { m_Texture2DMaxAnisotropy_2.m_data = value; }
        }

        [Category("TextureUnit03")]
        [ReadOnly(true)]
        /// <summary>
        /// $TEXTURE2D TEXTURE_MAX_ANISOTROPY_EXT When the texture's value of  TEXTURE_MAX_ANISOTROPY_EXT is equal  to 1.0, the GL uses an isotropic  texture filtering approach as described  in this section and Section 3.8.6.  However, when the texture's value of  TEXTURE_MAX_ANISOTROPY_EXT is greater  than 1.0, the GL implementation should  use a texture filtering scheme that  accounts for a degree of anisotropy up  to the smaller of the texture's value  of TEXTURE_MAX_ANISTROPY_EXT or the  implementation-defined value of  MAX_TEXTURE_MAX_ANISTROPY_EXT.
        /// </summary>
        [Description("When the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is equal to 1.0, the GL uses an isotropic texture filtering approach as described in this section and Section 3.8.6.  However, when the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is greater than 1.0, the GL implementation should use a texture filtering scheme that accounts for a degree of anisotropy up to the smaller of the texture's value of TEXTURE_MAX_ANISTROPY_EXT or the implementation-defined value of MAX_TEXTURE_MAX_ANISTROPY_EXT.")]

        public float Texture2DMaxAnisotropy_3
        {
            get { return m_Texture2DMaxAnisotropy_3.m_data; }
            set { m_Texture2DMaxAnisotropy_3.m_data = value; }
        }

        /// <summary>
        /// This property shares the "TextureUnit04" heading with any other unit-4 properties
        /// declared on this class. All of them must use the same string to be grouped.
        /// </summary>
        [Category("TextureUnit04")]
        [ReadOnly(true)]
        /// <summary>
        /// $TEXTURE2D TEXTURE_MAX_ANISOTROPY_EXT When the texture's value of  TEXTURE_MAX_ANISOTROPY_EXT is equal  to 1.0, the GL uses an isotropic  texture filtering approach as described  in this section and Section 3.8.6.  However, when the texture's value of  TEXTURE_MAX_ANISOTROPY_EXT is greater  than 1.0, the GL implementation should  use a texture filtering scheme that  accounts for a degree of anisotropy up  to the smaller of the texture's value  of TEXTURE_MAX_ANISTROPY_EXT or the  implementation-defined value of  MAX_TEXTURE_MAX_ANISTROPY_EXT.
        /// </summary>
        [Description("When the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is equal to 1.0, the GL uses an isotropic texture filtering approach as described in this section and Section 3.8.6.  However, when the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is greater than 1.0, the GL implementation should use a texture filtering scheme that accounts for a degree of anisotropy up to the smaller of the texture's value of TEXTURE_MAX_ANISTROPY_EXT or the implementation-defined value of MAX_TEXTURE_MAX_ANISTROPY_EXT.")]

        public float Texture2DMaxAnisotropy_4
        {
            // Fractional values take effect through the minimum rule. For example, a recorded 2.5
            // with an implementation maximum of 16.0 permits anisotropy up to 2.5.
            get { return m_Texture2DMaxAnisotropy_4.m_data; }
            set { m_Texture2DMaxAnisotropy_4.m_data = value; }
        }

        [Category("TextureUnit05")]
        [ReadOnly(true)]
        /// <summary>
        /// $TEXTURE2D TEXTURE_MAX_ANISOTROPY_EXT When the texture's value of  TEXTURE_MAX_ANISOTROPY_EXT is equal  to 1.0, the GL uses an isotropic  texture filtering approach as described  in this section and Section 3.8.6.  However, when the texture's value of  TEXTURE_MAX_ANISOTROPY_EXT is greater  than 1.0, the GL implementation should  use a texture filtering scheme that  accounts for a degree of anisotropy up  to the smaller of the texture's value  of TEXTURE_MAX_ANISTROPY_EXT or the  implementation-defined value of  MAX_TEXTURE_MAX_ANISTROPY_EXT.
        /// </summary>
        [Description("When the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is equal to 1.0, the GL uses an isotropic texture filtering approach as described in this section and Section 3.8.6.  However, when the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is greater than 1.0, the GL implementation should use a texture filtering scheme that accounts for a degree of anisotropy up to the smaller of the texture's value of TEXTURE_MAX_ANISTROPY_EXT or the implementation-defined value of MAX_TEXTURE_MAX_ANISTROPY_EXT.")]

        public float Texture2DMaxAnisotropy_5
        {
            get { return m_Texture2DMaxAnisotropy_5.m_data; }
            set { m_Texture2DMaxAnisotropy_5.m_data = value; }
        }

        /// <summary>
        /// The Description refers to MAX_TEXTURE_MAX_ANISTROPY_EXT as it stands in the string. The
        /// grid shows that string verbatim.
        /// </summary>
        [Category("TextureUnit06")]
        [ReadOnly(true)]
        /// <summary>
        /// $TEXTURE2D TEXTURE_MAX_ANISOTROPY_EXT When the texture's value of  TEXTURE_MAX_ANISOTROPY_EXT is equal  to 1.0, the GL uses an isotropic  texture filtering approach as described  in this section and Section 3.8.6.  However, when the texture's value of  TEXTURE_MAX_ANISOTROPY_EXT is greater  than 1.0, the GL implementation should  use a texture filtering scheme that  accounts for a degree of anisotropy up  to the smaller of the texture's value  of TEXTURE_MAX_ANISTROPY_EXT or the  implementation-defined value of  MAX_TEXTURE_MAX_ANISTROPY_EXT.
        /// </summary>
        [Description("When the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is equal to 1.0, the GL uses an isotropic texture filtering approach as described in this section and Section 3.8.6.  However, when the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is greater than 1.0, the GL implementation should use a texture filtering scheme that accounts for a degree of anisotropy up to the smaller of the texture's value of TEXTURE_MAX_ANISTROPY_EXT or the implementation-defined value of MAX_TEXTURE_MAX_ANISTROPY_EXT.")]
        public float Texture2DMaxAnisotropy_6
        {
            // Like every property here, this one is a thin view over
            // m_Texture2DMaxAnisotropy_6.m_data and owns no state of its own.
            get { return m_Texture2DMaxAnisotropy_6.m_data; }
            set { m_Texture2DMaxAnisotropy_6.m_data = value; }
        }

        [ReadOnly(true)]
        [Category("TextureUnit07")]
        /// <summary>
        /// $TEXTURE2D TEXTURE_MAX_ANISOTROPY_EXT When the texture's value of  TEXTURE_MAX_ANISOTROPY_EXT is equal  to 1.0, the GL uses an isotropic  texture filtering approach as described  in this section and Section 3.8.6.  However, when the texture's value of  TEXTURE_MAX_ANISOTROPY_EXT is greater  than 1.0, the GL implementation should  use a texture filtering scheme that  accounts for a degree of anisotropy up  to the smaller of the texture's value  of TEXTURE_MAX_ANISTROPY_EXT or the  implementation-defined value of  MAX_TEXTURE_MAX_ANISTROPY_EXT.
        /// </summary>
        [Description("When the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is equal to 1.0, the GL uses an isotropic texture filtering approach as described in this section and Section 3.8.6.  However, when the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is greater than 1.0, the GL implementation should use a texture filtering scheme that accounts for a degree of anisotropy up to the smaller of the texture's value of TEXTURE_MAX_ANISTROPY_EXT or the implementation-defined value of MAX_TEXTURE_MAX_ANISTROPY_EXT.")]

        public float Texture2DMaxAnisotropy_7
        {
            get { return m_Texture2DMaxAnisotropy_7.m_data; }
            set { m_Texture2DMaxAnisotropy_7.m_data = value; }
        }

        /// <summary>
        /// The grid shows the raw float using the grid's default formatting for float values. No
        /// rounding is applied by this property.
        /// </summary>
        [Category("TextureUnit08")]
        [ReadOnly(true)]
        /// <summary>
        /// $TEXTURE2D TEXTURE_MAX_ANISOTROPY_EXT When the texture's value of  TEXTURE_MAX_ANISOTROPY_EXT is equal  to 1.0, the GL uses an isotropic  texture filtering approach as described  in this section and Section 3.8.6.  However, when the texture's value of  TEXTURE_MAX_ANISOTROPY_EXT is greater  than 1.0, the GL implementation should  use a texture filtering scheme that  accounts for a degree of anisotropy up  to the smaller of the texture's value  of TEXTURE_MAX_ANISTROPY_EXT or the  implementation-defined value of  MAX_TEXTURE_MAX_ANISTROPY_EXT.
        /// </summary>
        [Description("When the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is equal to 1.0, the GL uses an isotropic texture filtering approach as described in this section and Section 3.8.6.  However, when the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is greater than 1.0, the GL implementation should use a texture filtering scheme that accounts for a degree of anisotropy up to the smaller of the texture's value of TEXTURE_MAX_ANISTROPY_EXT or the implementation-defined value of MAX_TEXTURE_MAX_ANISTROPY_EXT.")]

        public float Texture2DMaxAnisotropy_8
        {
            // The implementation maximum is not part of this record's properties. A user reading
            // 16.0 here cannot tell from this value alone whether the filtering was limited to
            // less.
            get { return m_Texture2DMaxAnisotropy_8.m_data; }
            set { m_Texture2DMaxAnisotropy_8.m_data = value; }
        }

        /// <summary>
        /// From unit 09 on, a unit's heading collects both its max-anisotropy value and its
        /// generate-mipmap flag. For example, Texture2DGenerateMipmap_9 also uses "TextureUnit09".
        /// </summary>
        [Category("TextureUnit09")]
        [ReadOnly(true)]
        /// <summary>
        /// $TEXTURE2D TEXTURE_MAX_ANISOTROPY_EXT When the texture's value of  TEXTURE_MAX_ANISOTROPY_EXT is equal  to 1.0, the GL uses an isotropic  texture filtering approach as described  in this section and Section 3.8.6.  However, when the texture's value of  TEXTURE_MAX_ANISOTROPY_EXT is greater  than 1.0, the GL implementation should  use a texture filtering scheme that  accounts for a degree of anisotropy up  to the smaller of the texture's value  of TEXTURE_MAX_ANISTROPY_EXT or the  implementation-defined value of  MAX_TEXTURE_MAX_ANISTROPY_EXT.
        /// </summary>
        [Description("When the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is equal to 1.0, the GL uses an isotropic texture filtering approach as described in this section and Section 3.8.6.  However, when the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is greater than 1.0, the GL implementation should use a texture filtering scheme that accounts for a degree of anisotropy up to the smaller of the texture's value of TEXTURE_MAX_ANISTROPY_EXT or the implementation-defined value of MAX_TEXTURE_MAX_ANISTROPY_EXT.")]

        public float Texture2DMaxAnisotropy_9
        {
            // At exactly 1.0 the texture uses the isotropic filtering path, so a recorded 1.0
            // means anisotropic filtering was off for this unit's texture.
            get { return m_Texture2DMaxAnisotropy_9.m_data; }
            set { m_Texture2DMaxAnisotropy_9.m_data = value; }
        }

        /// <summary>
        /// Category "TextureUnit10" is shared with Texture2DGenerateMipmap_10, so the two values
        /// appear side by side under one heading.
        /// </summary>
        [ReadOnly(true)]
        [Category("TextureUnit10")]
        /// <summary>
        /// $TEXTURE2D TEXTURE_MAX_ANISOTROPY_EXT When the texture's value of  TEXTURE_MAX_ANISOTROPY_EXT is equal  to 1.0, the GL uses an isotropic  texture filtering approach as described  in this section and Section 3.8.6.  However, when the texture's value of  TEXTURE_MAX_ANISOTROPY_EXT is greater  than 1.0, the GL implementation should  use a texture filtering scheme that  accounts for a degree of anisotropy up  to the smaller of the texture's value  of TEXTURE_MAX_ANISTROPY_EXT or the  implementation-defined value of  MAX_TEXTURE_MAX_ANISTROPY_EXT.
        /// </summary>
        [Description("When the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is equal to 1.0, the GL uses an isotropic texture filtering approach as described in this section and Section 3.8.6.  However, when the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is greater than 1.0, the GL implementation should use a texture filtering scheme that accounts for a degree of anisotropy up to the smaller of the texture's value of TEXTURE_MAX_ANISTROPY_EXT or the implementation-defined value of MAX_TEXTURE_MAX_ANISTROPY_EXT.")]

        public float Texture2DMaxAnisotropy_10
        {
            get { return m_Texture2DMaxAnisotropy_10.m_data; }
            set { m_Texture2DMaxAnisotropy_10.m_data = value; }
        }

        /// <summary>
        /// This property and Texture2DGenerateMipmap_11 both use "TextureUnit11" and so appear
        /// together in the grid.
        /// </summary>
        [Category("TextureUnit11")]
        [ReadOnly(true)]
        /// <summary>
        /// $TEXTURE2D TEXTURE_MAX_ANISOTROPY_EXT When the texture's value of  TEXTURE_MAX_ANISOTROPY_EXT is equal  to 1.0, the GL uses an isotropic  texture filtering approach as described  in this section and Section 3.8.6.  However, when the texture's value of  TEXTURE_MAX_ANISOTROPY_EXT is greater  than 1.0, the GL implementation should  use a texture filtering scheme that  accounts for a degree of anisotropy up  to the smaller of the texture's value  of TEXTURE_MAX_ANISTROPY_EXT or the  implementation-defined value of  MAX_TEXTURE_MAX_ANISTROPY_EXT.
        /// </summary>
        [Description("When the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is equal to 1.0, the GL uses an isotropic texture filtering approach as described in this section and Section 3.8.6.  However, when the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is greater than 1.0, the GL implementation should use a texture filtering scheme that accounts for a degree of anisotropy up to the smaller of the texture's value of TEXTURE_MAX_ANISTROPY_EXT or the implementation-defined value of MAX_TEXTURE_MAX_ANISTROPY_EXT.")]

        public float Texture2DMaxAnisotropy_11
        {
            get { return m_Texture2DMaxAnisotropy_11.m_data; }
            set { m_Texture2DMaxAnisotropy_11.m_data = value; }
        }

        [Category("TextureUnit12")]
        [ReadOnly(true)]
        /// <summary>
        /// $TEXTURE2D TEXTURE_MAX_ANISOTROPY_EXT When the texture's value of  TEXTURE_MAX_ANISOTROPY_EXT is equal  to 1.0, the GL uses an isotropic  texture filtering approach as described  in this section and Section 3.8.6.  However, when the texture's value of  TEXTURE_MAX_ANISOTROPY_EXT is greater  than 1.0, the GL implementation should  use a texture filtering scheme that  accounts for a degree of anisotropy up  to the smaller of the texture's value  of TEXTURE_MAX_ANISTROPY_EXT or the  implementation-defined value of  MAX_TEXTURE_MAX_ANISTROPY_EXT.
        /// </summary>
        [Description("When the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is equal to 1.0, the GL uses an isotropic texture filtering approach as described in this section and Section 3.8.6.  However, when the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is greater than 1.0, the GL implementation should use a texture filtering scheme that accounts for a degree of anisotropy up to the smaller of the texture's value of TEXTURE_MAX_ANISTROPY_EXT or the implementation-defined value of MAX_TEXTURE_MAX_ANISTROPY_EXT.")]

        public float Texture2DMaxAnisotropy_12
        {
            // For a texture whose max anisotropy equals the implementation maximum, both limits
            // agree. For example, 8.0 against a maximum of 8.0 permits up to 8.0.
            get { return m_Texture2DMaxAnisotropy_12.m_data; }
            set { m_Texture2DMaxAnisotropy_12.m_data = value; }
        }

        [ReadOnly(true)]
        [Category("TextureUnit13")]
        /// <summary>
        /// $TEXTURE2D TEXTURE_MAX_ANISOTROPY_EXT When the texture's value of  TEXTURE_MAX_ANISOTROPY_EXT is equal  to 1.0, the GL uses an isotropic  texture filtering approach as described  in this section and Section 3.8.6.  However, when the texture's value of  TEXTURE_MAX_ANISOTROPY_EXT is greater  than 1.0, the GL implementation should  use a texture filtering scheme that  accounts for a degree of anisotropy up  to the smaller of the texture's value  of TEXTURE_MAX_ANISTROPY_EXT or the  implementation-defined value of  MAX_TEXTURE_MAX_ANISTROPY_EXT.
        /// </summary>
        [Description("When the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is equal to 1.0, the GL uses an isotropic texture filtering approach as described in this section and Section 3.8.6.  However, when the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is greater than 1.0, the GL implementation should use a texture filtering scheme that accounts for a degree of anisotropy up to the smaller of the texture's value of TEXTURE_MAX_ANISTROPY_EXT or the implementation-defined value of MAX_TEXTURE_MAX_ANISTROPY_EXT.")]

        public float Texture2DMaxAnisotropy_13
        {
            get { return m_Texture2DMaxAnisotropy_13.m_data; }
            set { m_Texture2DMaxAnisotropy_13.m_data = value; }
        }

        /// <summary>
        /// The suffix _14 on the property, the backing member m_Texture2DMaxAnisotropy_14 and the
        /// "TextureUnit14" heading must stay in step when this block is copied or edited.
        /// </summary>
        [Category("TextureUnit14")]
        [ReadOnly(true)]
        /// <summary>
        /// $TEXTURE2D TEXTURE_MAX_ANISOTROPY_EXT When the texture's value of  TEXTURE_MAX_ANISOTROPY_EXT is equal  to 1.0, the GL uses an isotropic  texture filtering approach as described  in this section and Section 3.8.6.  However, when the texture's value of  TEXTURE_MAX_ANISOTROPY_EXT is greater  than 1.0, the GL implementation should  use a texture filtering scheme that  accounts for a degree of anisotropy up  to the smaller of the texture's value  of TEXTURE_MAX_ANISTROPY_EXT or the  implementation-defined value of  MAX_TEXTURE_MAX_ANISTROPY_EXT.
        /// </summary>
        [Description("When the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is equal to 1.0, the GL uses an isotropic texture filtering approach as described in this section and Section 3.8.6.  However, when the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is greater than 1.0, the GL implementation should use a texture filtering scheme that accounts for a degree of anisotropy up to the smaller of the texture's value of TEXTURE_MAX_ANISTROPY_EXT or the implementation-defined value of MAX_TEXTURE_MAX_ANISTROPY_EXT.")]

        public float Texture2DMaxAnisotropy_14
        {
            get { return m_Texture2DMaxAnisotropy_14.m_data; }
            set { m_Texture2DMaxAnisotropy_14.m_data = value; }
        }

        [Category("TextureUnit15")]
        [ReadOnly(true)]
        /// <summary>
        /// $TEXTURE2D TEXTURE_MAX_ANISOTROPY_EXT When the texture's value of  TEXTURE_MAX_ANISOTROPY_EXT is equal  to 1.0, the GL uses an isotropic  texture filtering approach as described  in this section and Section 3.8.6.  However, when the texture's value of  TEXTURE_MAX_ANISOTROPY_EXT is greater  than 1.0, the GL implementation should  use a texture filtering scheme that  accounts for a degree of anisotropy up  to the smaller of the texture's value  of TEXTURE_MAX_ANISTROPY_EXT or the  implementation-defined value of  MAX_TEXTURE_MAX_ANISTROPY_EXT.
        /// </summary>
        [Description("When the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is equal to 1.0, the GL uses an isotropic texture filtering approach as described in this section and Section 3.8.6.  However, when the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is greater than 1.0, the GL implementation should use a texture filtering scheme that accounts for a degree of anisotropy up to the smaller of the texture's value of TEXTURE_MAX_ANISTROPY_EXT or the implementation-defined value of MAX_TEXTURE_MAX_ANISTROPY_EXT.")]

        public float Texture2DMaxAnisotropy_15
        {
            // The setter writes m_Texture2DMaxAnisotropy_15 only. Writing a value meant for
            // another unit here would show under the wrong heading with no error.
            get { return m_Texture2DMaxAnisotropy_15.m_data; }
            set { m_Texture2DMaxAnisotropy_15.m_data = value; }
        }

        /// <summary>
        /// This is the highest unit with a max-anisotropy property here. Its heading
        /// "TextureUnit16" sorts between "TextureUnit15" and "TextureUnit17".
        /// </summary>
        [ReadOnly(true)]
        [Category("TextureUnit16")]
        /// <summary>
        /// $TEXTURE2D TEXTURE_MAX_ANISOTROPY_EXT When the texture's value of  TEXTURE_MAX_ANISOTROPY_EXT is equal  to 1.0, the GL uses an isotropic  texture filtering approach as described  in this section and Section 3.8.6.  However, when the texture's value of  TEXTURE_MAX_ANISOTROPY_EXT is greater  than 1.0, the GL implementation should  use a texture filtering scheme that  accounts for a degree of anisotropy up  to the smaller of the texture's value  of TEXTURE_MAX_ANISTROPY_EXT or the  implementation-defined value of  MAX_TEXTURE_MAX_ANISTROPY_EXT.
        /// </summary>
        [Description("When the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is equal to 1.0, the GL uses an isotropic texture filtering approach as described in this section and Section 3.8.6.  However, when the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is greater than 1.0, the GL implementation should use a texture filtering scheme that accounts for a degree of anisotropy up to the smaller of the texture's value of TEXTURE_MAX_ANISTROPY_EXT or the implementation-defined value of MAX_TEXTURE_MAX_ANISTROPY_EXT.")]

        public float Texture2DMaxAnisotropy_16
        {
            // The anisotropy limit applies on top of the chosen minification filter. A value above
            // 1.0 changes how texels are weighted, but it does not turn mipmapping on or off.
            get { return m_Texture2DMaxAnisotropy_16.m_data; }
            set { m_Texture2DMaxAnisotropy_16.m_data = value; }
        }
        //==================================================================================//
        #endregion GLTexture_State_1_x_varibles


    }
    //======================================================================================================================////
    #endregion GLTexture_State_1_x

} ///namespace Database.Liaisons.OpenGL.Structures
