using System.ComponentModel;    

namespace Database.Liaisons.OpenGL.Structures
{

    public partial class GLTexture_State_2_x : StateComponent
   {
       #region DEPRECIATED STATE
       /// <summary>
       /// Each property here exposes one recorded field to the property grid and adds no logic of
       /// its own. ReadOnly(true) makes the grid show the value as non-editable, but the public
       /// setter still lets code overwrite the record. Category groups entries by texture unit, and
       /// Description fills the grid's help pane when the entry is selected. Unit numbers in
       /// Category are padded to two digits because the grid orders categories by their text. With
       /// padding, "TextureUnit02" sorts before "TextureUnit10". Unpadded, "TextureUnit10" would
       /// land before "TextureUnit2".
       /// </summary>
       [ReadOnly(true)]
       [Category("TextureUnit00")]
       [Description(@"Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation.")]
        public bool Texture2DGenerateMipmap_0
        {
            // Returns the recorded flag unchanged, so the grid shows exactly what m_data holds.
            get
            {
                // The field suffix must match the property suffix and the Category number. If the
                // index were mismatched, the entry would quietly show another unit's value under
                // this unit's heading.
                return m_Texture2DGenerateMipmap_0.m_data;
            }
            // Because of ReadOnly(true) the grid never offers an edit here. Only code reaches this
            // setter, and it changes the stored record directly.
            set
            {
                m_Texture2DGenerateMipmap_0.m_data = value;
            }
        }

        /// <summary>
        /// Unit 1 follows the unit 0 pattern. The property suffix, field suffix and category number
        /// must all be 1.
        /// </summary>
        [ReadOnly(true)]
        [Category("TextureUnit01")]
        [Description(@"Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation.")]
        public bool Texture2DGenerateMipmap_1
        {
            get
            {
                return m_Texture2DGenerateMipmap_1.m_data;
            }
            set
            {
                m_Texture2DGenerateMipmap_1.m_data = value;
            }
        }

        /// <summary>
        /// Unit 2. The property suffix, field suffix and category "TextureUnit02" must all agree.
        /// </summary>
        [ReadOnly(true)]
        [Category("TextureUnit02")]
        [Description(@"Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation.")]
        public bool Texture2DGenerateMipmap_2
        {
            get
            {
                return m_Texture2DGenerateMipmap_2.m_data;
            }
            set
            {
                m_Texture2DGenerateMipmap_2.m_data = value;
            }
        }

        /// <summary>
        /// Unit 3. The property suffix, field suffix and category "TextureUnit03" must all agree.
        /// </summary>
        [ReadOnly(true)]
        [Category("TextureUnit03")]
        [Description(@"Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation.")]
        public bool Texture2DGenerateMipmap_3
        {
            get
            {
                return m_Texture2DGenerateMipmap_3.m_data;
            }
            set
            {
                m_Texture2DGenerateMipmap_3.m_data = value;
            }
        }

        /// <summary>
        /// Unit 4. The property suffix, field suffix and category "TextureUnit04" must all agree.
        /// </summary>
        [ReadOnly(true)]
        [Category("TextureUnit04")]
        [Description(@"Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation.")]
        public bool Texture2DGenerateMipmap_4
        {
            get
            {
                return m_Texture2DGenerateMipmap_4.m_data;
            }
            set
            {
                m_Texture2DGenerateMipmap_4.m_data = value;
            }
        }

        /// <summary>
        /// Unit 5. The property suffix, field suffix and category "TextureUnit05" must all agree.
        /// </summary>
        [ReadOnly(true)]
        [Category("TextureUnit05")]
        [Description(@"Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation.")]
        public bool Texture2DGenerateMipmap_5
        {
            get
            {
                return m_Texture2DGenerateMipmap_5.m_data;
            }
            set
            {
                m_Texture2DGenerateMipmap_5.m_data = value;
            }
        }

        /// <summary>
        /// Unit 6. The property suffix, field suffix and category "TextureUnit06" must all agree.
        /// </summary>
        [ReadOnly(true)]
        [Category("TextureUnit06")]
        [Description(@"Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation.")]
        public bool Texture2DGenerateMipmap_6
        {
            get
            {
                return m_Texture2DGenerateMipmap_6.m_data;
            }
            set
            {
                m_Texture2DGenerateMipmap_6.m_data = value;
            }
        }

        /// <summary>
        /// Unit 7. The property suffix, field suffix and category "TextureUnit07" must all agree.
        /// </summary>
        [ReadOnly(true)]
        [Category("TextureUnit07")]
        [Description(@"Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation.")]
        public bool Texture2DGenerateMipmap_7
        {
            get
            {
                return m_Texture2DGenerateMipmap_7.m_data;
            }
            set
            {
                m_Texture2DGenerateMipmap_7.m_data = value;
            }
        }

        /// <summary>
        /// Unit 8. The property suffix, field suffix and category "TextureUnit08" must all agree.
        /// </summary>
        [ReadOnly(true)]
        [Category("TextureUnit08")]
        [Description(@"Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation.")]
        public bool Texture2DGenerateMipmap_8
        {
            get
            {
                return m_Texture2DGenerateMipmap_8.m_data;
            }
            set
            {
                m_Texture2DGenerateMipmap_8.m_data = value;
            }
        }

        /// <summary>
        /// Unit 9 is the last single-digit unit. Its category keeps the leading zero so that it
        /// sorts before "TextureUnit10".
        /// </summary>
        [ReadOnly(true)]
        [Category("TextureUnit09")]
        [Description(@"Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation.")]
        public bool Texture2DGenerateMipmap_9
        {
            get
            {
                return m_Texture2DGenerateMipmap_9.m_data;
            }
            set
            {
                m_Texture2DGenerateMipmap_9.m_data = value;
            }
        }

        /// <summary>
        /// Unit 10 is the first two-digit unit and needs no padding. The property suffix, field
        /// suffix and category must all agree.
        /// </summary>
        [ReadOnly(true)]
        [Category("TextureUnit10")]
        [Description(@"Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation.")]
        public bool Texture2DGenerateMipmap_10
        {
            get
            {
                return m_Texture2DGenerateMipmap_10.m_data;
            }
            set
            {
                m_Texture2DGenerateMipmap_10.m_data = value;
            }
        }

        /// <summary>
        /// Unit 11. The property suffix, field suffix and category "TextureUnit11" must all agree.
        /// </summary>
        [ReadOnly(true)]
        [Category("TextureUnit11")]
        [Description(@"Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation.")]
        public bool Texture2DGenerateMipmap_11
        {
            get
            {
                return m_Texture2DGenerateMipmap_11.m_data;
            }
            set
            {
                m_Texture2DGenerateMipmap_11.m_data = value;
            }
        }

        /// <summary>
        /// Unit 12. The property suffix, field suffix and category "TextureUnit12" must all agree.
        /// </summary>
        [ReadOnly(true)]
        [Category("TextureUnit12")]
        [Description(@"Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation.")]
        public bool Texture2DGenerateMipmap_12
        {
            get
            {
                return m_Texture2DGenerateMipmap_12.m_data;
            }
            set
            {
                m_Texture2DGenerateMipmap_12.m_data = value;
            }
        }

        /// <summary>
        /// Unit 13. The property suffix, field suffix and category "TextureUnit13" must all agree.
        /// </summary>
        [ReadOnly(true)]
        [Category("TextureUnit13")]
        [Description(@"Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation.")]
        public bool Texture2DGenerateMipmap_13
        {
            get
            {
                return m_Texture2DGenerateMipmap_13.m_data;
            }
            set
            {
                m_Texture2DGenerateMipmap_13.m_data = value;
            }
        }

        /// <summary>
        /// Unit 14. The property suffix, field suffix and category "TextureUnit14" must all agree.
        /// </summary>
        [ReadOnly(true)]
        [Category("TextureUnit14")]
        [Description(@"Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation.")]
        public bool Texture2DGenerateMipmap_14
        {
            get
            {
                return m_Texture2DGenerateMipmap_14.m_data;
            }
            set
            {
                m_Texture2DGenerateMipmap_14.m_data = value;
            }
        }

        /// <summary>
        /// Unit 15. The property suffix, field suffix and category "TextureUnit15" must all agree.
        /// </summary>
        [ReadOnly(true)]
        [Category("TextureUnit15")]
        [Description(@"Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation.")]
        public bool Texture2DGenerateMipmap_15
        {
            get
            {
                return m_Texture2DGenerateMipmap_15.m_data;
            }
            set
            {
                m_Texture2DGenerateMipmap_15.m_data = value;
            }
        }

        /// <summary>
        /// Unit 16. The property suffix, field suffix and category "TextureUnit16" must all agree.
        /// </summary>
        [ReadOnly(true)]
        [Category("TextureUnit16")]
        [Description(@"Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation.")]
        public bool Texture2DGenerateMipmap_16
        {
            get
            {
                return m_Texture2DGenerateMipmap_16.m_data;
            }
            set
            {
                m_Texture2DGenerateMipmap_16.m_data = value;
            }
        }

        /// <summary>
        /// Unit 17. Texture2DWrapT_17 below uses the same "TextureUnit17" category, so both entries
        /// appear under one heading. The string must stay identical in both places, or the grid
        /// splits them into two groups.
        /// </summary>
        [ReadOnly(true)]
        [Category("TextureUnit17")]
        [Description(@"Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation.")]
        public bool Texture2DGenerateMipmap_17
        {
            get
            {
                return m_Texture2DGenerateMipmap_17.m_data;
            }
            set
            {
                m_Texture2DGenerateMipmap_17.m_data = value;
            }
        }

        /// <summary>
        /// Unit 18 shares its "TextureUnit18" heading with Texture2DWrapT_18 below, so the two
        /// category strings must match.
        /// </summary>
        [ReadOnly(true)]
        [Category("TextureUnit18")]
        [Description(@"Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation.")]
        public bool Texture2DGenerateMipmap_18
        {
            get
            {
                return m_Texture2DGenerateMipmap_18.m_data;
            }
            set
            {
                m_Texture2DGenerateMipmap_18.m_data = value;
            }
        }

        /// <summary>
        /// Unit 19 shares its "TextureUnit19" heading with Texture2DWrapT_19 below, so the two
        /// category strings must match.
        /// </summary>
        [ReadOnly(true)]
        [Category("TextureUnit19")]
        [Description(@"Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation.")]
        public bool Texture2DGenerateMipmap_19
        {
            get
            {
                return m_Texture2DGenerateMipmap_19.m_data;
            }
            set
            {
                m_Texture2DGenerateMipmap_19.m_data = value;
            }
        }

        /// <summary>
        /// Unit 20 shares its "TextureUnit20" heading with Texture2DWrapT_20 below, so the two
        /// category strings must match.
        /// </summary>
        [ReadOnly(true)]
        [Category("TextureUnit20")]
        [Description(@"Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation.")]
        public bool Texture2DGenerateMipmap_20
        {
            get
            {
                return m_Texture2DGenerateMipmap_20.m_data;
            }
            set
            {
                m_Texture2DGenerateMipmap_20.m_data = value;
            }
        }

        /// <summary>
        /// Unit 21 shares its "TextureUnit21" heading with Texture2DWrapT_21 below, so the two
        /// category strings must match.
        /// </summary>
        [ReadOnly(true)]
        [Category("TextureUnit21")]
        [Description(@"Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation.")]
        public bool Texture2DGenerateMipmap_21
        {
            get
            {
                return m_Texture2DGenerateMipmap_21.m_data;
            }
            set
            {
                m_Texture2DGenerateMipmap_21.m_data = value;
            }
        }

        /// <summary>
        /// Unit 22 shares its "TextureUnit22" heading with Texture2DWrapT_22 below, so the two
        /// category strings must match.
        /// </summary>
        [ReadOnly(true)]
        [Category("TextureUnit22")]
        [Description(@"Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation.")]
        public bool Texture2DGenerateMipmap_22
        {
            get
            {
                return m_Texture2DGenerateMipmap_22.m_data;
            }
            set
            {
                m_Texture2DGenerateMipmap_22.m_data = value;
            }
        }

        /// <summary>
        /// Unit 23 shares its "TextureUnit23" heading with Texture2DWrapT_23 below, so the two
        /// category strings must match.
        /// </summary>
        [ReadOnly(true)]
        [Category("TextureUnit23")]
        [Description(@"Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation.")]
        public bool Texture2DGenerateMipmap_23
        {
            get
            {
                return m_Texture2DGenerateMipmap_23.m_data;
            }
            set
            {
                m_Texture2DGenerateMipmap_23.m_data = value;
            }
        }

        /// <summary>
        /// Unit 24 shares its "TextureUnit24" heading with Texture2DWrapT_24 below, so the two
        /// category strings must match.
        /// </summary>
        [ReadOnly(true)]
        [Category("TextureUnit24")]
        [Description(@"Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation.")]
        public bool Texture2DGenerateMipmap_24
        {
            get
            {
                return m_Texture2DGenerateMipmap_24.m_data;
            }
            set
            {
                m_Texture2DGenerateMipmap_24.m_data = value;
            }
        }

        /// <summary>
        /// Unit 25 shares its "TextureUnit25" heading with Texture2DWrapT_25 below, so the two
        /// category strings must match.
        /// </summary>
        [ReadOnly(true)]
        [Category("TextureUnit25")]
        [Description(@"Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation.")]
        public bool Texture2DGenerateMipmap_25
        {
            get
            {
                return m_Texture2DGenerateMipmap_25.m_data;
            }
            set
            {
                m_Texture2DGenerateMipmap_25.m_data = value;
            }
        }

        /// <summary>
        /// Unit 26 shares its "TextureUnit26" heading with Texture2DWrapT_26 below, so the two
        /// category strings must match.
        /// </summary>
        [ReadOnly(true)]
        [Category("TextureUnit26")]
        [Description(@"Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation.")]
        public bool Texture2DGenerateMipmap_26
        {
            get
            {
                return m_Texture2DGenerateMipmap_26.m_data;
            }
            set
            {
                m_Texture2DGenerateMipmap_26.m_data = value;
            }
        }

        /// <summary>
        /// Unit 27 is the highest unit with a mipmap flag here. It shares "TextureUnit27" with
        /// Texture2DWrapT_27 below.
        /// </summary>
        [ReadOnly(true)]
        [Category("TextureUnit27")]
        [Description(@"Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation.")]
        public bool Texture2DGenerateMipmap_27
        {
            get
            {
                return m_Texture2DGenerateMipmap_27.m_data;
            }
            set
            {
                m_Texture2DGenerateMipmap_27.m_data = value;
            }
        }
        #endregion

       #region WrapT
       /// <summary>
       /// GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.
       /// GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.
       /// </summary>
       [ReadOnly(true)]
       [Category("TextureUnit17")]
       [Description(
           @"GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.

GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
       public Texture2DWrapT_type Texture2DWrapT_17
       {
           // The getter casts m_data to int first and then to the enum, and neither cast checks
           // the range. A stored number that matches no Texture2DWrapT_type member still converts,
           // and the grid shows it as a bare number instead of a name. In an unchecked context, a
           // stored value above int.MaxValue comes out negative; in a checked context the cast
           // throws instead. The Description text above starts its continuation lines at column 0
           // because a verbatim string keeps any leading spaces, and it keeps the blank line as
           // part of the text.
           get { return (Texture2DWrapT_type) (int) m_Texture2DWrapT_17.m_data; }
           // The setter stores the member's numeric value as uint. In an unchecked context a
           // negative underlying value wraps, for example -1 becomes 4294967295. The getter's int
           // cast turns that back into -1, so a set followed by a get returns the same member.
           set { m_Texture2DWrapT_17.m_data = (uint) value; }
       }

       /// <summary>
       /// GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.
       /// GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.
       /// </summary>
       [ReadOnly(true)]
       [Category("TextureUnit18")]
       [Description(
           @"GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.

GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
       public Texture2DWrapT_type Texture2DWrapT_18
       {
           // Unit 18 uses the same casts as unit 17. The field suffix, property suffix and
           // category must all be 18.
           get { return (Texture2DWrapT_type) (int) m_Texture2DWrapT_18.m_data; }
           set { m_Texture2DWrapT_18.m_data = (uint) value; }
       }
       /// <summary>
       /// GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.
       /// GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.
       /// </summary>
       [ReadOnly(true)]
       [Category("TextureUnit19")]
       [Description(
           @"GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.

GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
       public Texture2DWrapT_type Texture2DWrapT_19
       {
           // Unit 19 uses the same casts as unit 17. The field suffix, property suffix and
           // category must all be 19.
           get { return (Texture2DWrapT_type) (int) m_Texture2DWrapT_19.m_data; }
           set { m_Texture2DWrapT_19.m_data = (uint) value; }
       }
       /// <summary>
       /// GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.
       /// GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.
       /// </summary>
       [ReadOnly(true)]
       [Category("TextureUnit20")]
       [Description(
           @"GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.

GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
       public Texture2DWrapT_type Texture2DWrapT_20
       {
           // Unit 20 uses the same casts as unit 17. The field suffix, property suffix and
           // category must all be 20.
           get { return (Texture2DWrapT_type) (int) m_Texture2DWrapT_20.m_data; }
           set { m_Texture2DWrapT_20.m_data = (uint) value; }
       }
       /// <summary>
       /// GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.
       /// GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.
       /// </summary>
       [ReadOnly(true)]
       [Category("TextureUnit21")]
       [Description(
           @"GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.

GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
       public Texture2DWrapT_type Texture2DWrapT_21
       {
           // Unit 21 uses the same casts as unit 17. The field suffix, property suffix and
           // category must all be 21.
           get { return (Texture2DWrapT_type) (int) m_Texture2DWrapT_21.m_data; }
           set { m_Texture2DWrapT_21.m_data = (uint) value; }
       }

       /// <summary>
       /// GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.
       /// GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.
       /// </summary>
       [ReadOnly(true)]
       [Category("TextureUnit22")]
       [Description(
           @"GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.

GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
       public Texture2DWrapT_type Texture2DWrapT_22
       {
           // Unit 22 uses the same casts as unit 17. The field suffix, property suffix and
           // category must all be 22.
           get { return (Texture2DWrapT_type) (int) m_Texture2DWrapT_22.m_data; }
           set { m_Texture2DWrapT_22.m_data = (uint) value; }
       }
       /// <summary>
       /// GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.
       /// GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.
       /// </summary>
       [ReadOnly(true)]
       [Category("TextureUnit23")]
       [Description(
           @"GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.

GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
       public Texture2DWrapT_type Texture2DWrapT_23
       {
           // Unit 23 uses the same casts as unit 17. The field suffix, property suffix and
           // category must all be 23.
           get { return (Texture2DWrapT_type) (int) m_Texture2DWrapT_23.m_data; }
           set { m_Texture2DWrapT_23.m_data = (uint) value; }
       }

       /// <summary>
       /// GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.
       /// GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.
       /// </summary>
       [ReadOnly(true)]
       [Category("TextureUnit24")]
       [Description(
           @"GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.

GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
       public Texture2DWrapT_type Texture2DWrapT_24
       {
           // Unit 24 uses the same casts as unit 17. The field suffix, property suffix and
           // category must all be 24.
           get { return (Texture2DWrapT_type) (int) m_Texture2DWrapT_24.m_data; }
           set { m_Texture2DWrapT_24.m_data = (uint) value; }
       }
       /// <summary>
       /// GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.
       /// GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.
       /// </summary>
       [ReadOnly(true)]
       [Category("TextureUnit25")]
       [Description(
           @"GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.

GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
       public Texture2DWrapT_type Texture2DWrapT_25
       {
           // Unit 25 uses the same casts as unit 17. The field suffix, property suffix and
           // category must all be 25.
           get { return (Texture2DWrapT_type) (int) m_Texture2DWrapT_25.m_data; }
           set { m_Texture2DWrapT_25.m_data = (uint) value; }
       }
       /// <summary>
       /// GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.
       /// GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.
       /// </summary>
       [ReadOnly(true)]
       [Category("TextureUnit26")]
       [Description(
           @"GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.

GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
       public Texture2DWrapT_type Texture2DWrapT_26
       {
           // Unit 26 uses the same casts as unit 17. The field suffix, property suffix and
           // category must all be 26.
           get { return (Texture2DWrapT_type) (int) m_Texture2DWrapT_26.m_data; }
           set { m_Texture2DWrapT_26.m_data = (uint) value; }
       }
       /// <summary>
       /// GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.
       /// GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.
       /// </summary>
       [ReadOnly(true)]
       [Category("TextureUnit27")]
       [Description(
           @"GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.

GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
       public Texture2DWrapT_type Texture2DWrapT_27
       {
           // Unit 27 is the last unit that also has a mipmap flag above. Both entries sit under
           // "TextureUnit27".
           get { return (Texture2DWrapT_type) (int) m_Texture2DWrapT_27.m_data; }
           set { m_Texture2DWrapT_27.m_data = (uint) value; }
       }
       /// <summary>
       /// GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.
       /// GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.
       /// </summary>
       [ReadOnly(true)]
       [Category("TextureUnit28")]
       [Description(
           @"GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.

GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
       public Texture2DWrapT_type Texture2DWrapT_28
       {
           // No mipmap property above uses "TextureUnit28", so this wrap entry is the only one
           // here under that heading.
           get { return (Texture2DWrapT_type) (int) m_Texture2DWrapT_28.m_data; }
           set { m_Texture2DWrapT_28.m_data = (uint) value; }
       }
       /// <summary>
       /// GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.
       /// GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.
       /// </summary>
       [ReadOnly(true)]
       [Category("TextureUnit29")]
       [Description(
           @"GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.

GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
       public Texture2DWrapT_type Texture2DWrapT_29
       {
           // Unit 29 has only this wrap entry under "TextureUnit29" among these properties. Its
           // suffixes and category must all be 29.
           get { return (Texture2DWrapT_type) (int) m_Texture2DWrapT_29.m_data; }
           set { m_Texture2DWrapT_29.m_data = (uint) value; }
       }
       /// <summary>
       /// GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.
       /// GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.
       /// </summary>
       [ReadOnly(true)]
       [Category("TextureUnit30")]
       [Description(
           @"GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.

GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
       public Texture2DWrapT_type Texture2DWrapT_30
       {
           // Unit 30 has only this wrap entry under "TextureUnit30" among these properties. Its
           // suffixes and category must all be 30.
           get { return (Texture2DWrapT_type) (int) m_Texture2DWrapT_30.m_data; }
           set { m_Texture2DWrapT_30.m_data = (uint) value; }
       }
       /// <summary>
       /// GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.
       /// GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.
       /// </summary>
       [ReadOnly(true)]
       [Category("TextureUnit31")]
       [Description(
           @"GL_CLAMP_TO_EDGE causes s coordinates to be clamped to the range [1/(2N), 1 - (1/(2/N))] , where N is the size of the texture in the direction of clamping.

GL_REPEAT causes the integer part of the s coordinate to be ignored; the GL uses only the fractional part, thereby creating a repeating pattern.")]
       public Texture2DWrapT_type Texture2DWrapT_31
       {
           // Unit 31 is the highest unit exposed here. Its suffixes and category must all be 31,
           // and any higher unit would need its own property and field.
           get { return (Texture2DWrapT_type) (int) m_Texture2DWrapT_31.m_data; }
           set { m_Texture2DWrapT_31.m_data = (uint) value; }
       }
       #endregion
    }
}
