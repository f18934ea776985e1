/*
 * Keeps two copies of a blend descriptor: m_desc, which the editor properties read and write, and
 * a cloned database resource whose payload descriptor is rebuilt before it is buffered.
 * PopulateFromLoader copies the loader's descriptor into both, creates and commits the clone
 * element, and hooks ToBufferPrework0 onto the clone. That prework copies m_desc into the clone
 * and then applies the override bits held in the inherited m_overrides array. PopulateFromLoader
 * has to run first, because the properties and the prework use m_desc, m_cloneDesc and
 * m_cloneResource, which it sets.
 */
using System;
using System.ComponentModel;
using Database.Elements;
using Database.Liaisons.DX_Common;

namespace Database.Liaisons.DX10.Structures
{
    public class BlendState10_0 : Database.Liaisons.DX1x.Structures.BlendStateBase
    {
        /// <summary>
        /// Editable descriptor behind every property below. The clone only sees changes to it when
        /// ToBufferPrework0 next copies it over.
        /// </summary>
        private DX10PayloadLoader.D3D10_BLEND_DESC m_desc;
        /// <summary>
        /// Descriptor taken from the clone resource's payload. ToBufferPrework0 overwrites it from
        /// m_desc and then applies overrides, so nothing set on it directly survives the next
        /// prework.
        /// </summary>
        private DX10PayloadLoader.D3D10_BLEND_DESC m_cloneDesc;

        //////////////////////////////////////////////////////////////////////////
        // Creator
        public Elements.Resource PopulateFromLoader(DX10PayloadLoader.Resource rsc)
        {
            // A reference cast, so a resource that is not a blend-state resource throws
            // InvalidCastException here instead of being populated.
            return PopulateFromLoader((DX10PayloadLoader.ID3D10BlendStateRsc)rsc);
        } // PopulateFromLoader

        /// <summary>
        /// Returns the clone element, not anything built for m_desc. Calling it again builds and
        /// commits another clone and replaces the fields.
        /// </summary>
        public Elements.Resource PopulateFromLoader(DX10PayloadLoader.ID3D10BlendStateRsc rsc)
        {
            // Build the external and clone descs
            m_desc = new DX10PayloadLoader.D3D10_BLEND_DESC();
            // Copying instead of keeping rsc.ResDesc gives m_desc its own BlendEnable and
            // RenderTargetWriteMask arrays, so property edits never change the loader's data.
            CopyDesc(m_desc, rsc.ResDesc);

            // A second independent copy becomes the clone's starting payload; only ParentID and
            // the descriptor are carried over from rsc.
            DX10PayloadLoader.ID3D10BlendStateRsc cloneRsc = new DX10PayloadLoader.ID3D10BlendStateRsc();
            cloneRsc.ParentID = rsc.ParentID;
            cloneRsc.ResDesc = new DX10PayloadLoader.D3D10_BLEND_DESC();
            CopyDesc(cloneRsc.ResDesc, rsc.ResDesc);
            byte[] cloneEncoded = DX10PayloadLoader.EncodeID3D10BlendStateRsc(cloneRsc);

            // CreateCloneElement creates a resource of this subtype sized to the encoded length,
            // hands it the bytes through FromBuffer, commits it, and stores it in m_cloneResource,
            // which the next line depends on.
            CreateCloneElement(59, cloneEncoded);

            // Store field references to the modifiable clone's subfields for easier access
            m_cloneDesc = ((DX10PayloadLoader.ID3D10BlendStateRsc)(m_cloneResource.MyLiaison as Resource).ResourcePayload).ResDesc;
            (m_cloneResource.MyLiaison as Resource).RegisterPreToBuffer(ToBufferPrework0);

            return m_cloneResource;
        } // PopulateFromLoader

        /// <summary>
        /// Scalars are assigned and both arrays are cloned, so dest never shares an array with the
        /// source. dest's old arrays are replaced whatever their length.
        /// </summary>
        public void CopyDesc(DX10PayloadLoader.D3D10_BLEND_DESC dest, DX10PayloadLoader.D3D10_BLEND_DESC hi)
        {
            dest.AlphaToCoverageEnable = hi.AlphaToCoverageEnable;
            dest.BlendEnable = (bool[])hi.BlendEnable.Clone();
            dest.SrcBlend = hi.SrcBlend;
            dest.DestBlend = hi.DestBlend;
            dest.BlendOp = hi.BlendOp;
            dest.SrcBlendAlpha = hi.SrcBlendAlpha;
            dest.DestBlendAlpha = hi.DestBlendAlpha;
            dest.BlendOpAlpha = hi.BlendOpAlpha;
            dest.RenderTargetWriteMask = (byte[])hi.RenderTargetWriteMask.Clone();
        } // CopyDesc

        //////////////////////////////////////////////////////////////////////////
        // Functions

        private void ToBufferPrework0()
        {
            // copy over external state
            CopyDesc(m_cloneDesc, m_desc);

            // Walks each priority level in array order. Within a level, the disable checks come
            // after the enable checks, so a level with both EnableAlpha and DisableAlpha set ends
            // with blending off. A later level overrides an earlier one: if entry 0 has
            // EnableColorWrites (bit value 4) and entry 1 has DisableColorWrites (bit value 8),
            // every mask ends at 0.
            foreach (uint state in m_overrides)
            {
                // Enable alpha blending
                if ((state & (1 << (Int32)OverrideState.EnableAlpha)) != 0)
                {
                    // Sets every entry the array holds, not a fixed eight.
                    for(int i = 0;i < m_cloneDesc.BlendEnable.Length; i++)
                        m_cloneDesc.BlendEnable[i] = true;
                } // if
                
                // Disable alpha blending
                if ((state & (1 << (Int32)OverrideState.DisableAlpha)) != 0)
                {
                    for (int i = 0; i < m_cloneDesc.BlendEnable.Length; i++)
                        m_cloneDesc.BlendEnable[i] = false;
                } // if

                // Enable color writes
                if ((state & (1 << (Int32)OverrideState.EnableColorWrites)) != 0)
                {
                    // 0xF turns on all four channel bits (A=8, B=4, G=2, R=1) for each render
                    // target.
                    for (int i = 0; i < m_cloneDesc.RenderTargetWriteMask.Length; i++)
                        m_cloneDesc.RenderTargetWriteMask[i] = 0xF;
                } // if

                // Disable color writes
                if ((state & (1 << (Int32)OverrideState.DisableColorWrites)) != 0)
                {
                    // A mask of 0 blocks writes to every channel of every render target.
                    for (int i = 0; i < m_cloneDesc.RenderTargetWriteMask.Length; i++)
                        m_cloneDesc.RenderTargetWriteMask[i] = 0;
                } // if

                // Additive blending
                if ((state & (1 << (Int32)OverrideState.AdditiveBlending)) != 0)
                {
                    // Only the RGB operation and factors change, to ONE + ONE, which gives source
                    // plus destination. The alpha blend fields keep the values copied from m_desc.
                    m_cloneDesc.BlendOp = DX10PayloadLoader.D3D10_BLEND_OP.D3D10_BLEND_OP_ADD;
                    m_cloneDesc.SrcBlend = DX10PayloadLoader.D3D10_BLEND.D3D10_BLEND_ONE;
                    m_cloneDesc.DestBlend = DX10PayloadLoader.D3D10_BLEND.D3D10_BLEND_ONE;
                } // if
            } // foreach
        } // ToBufferPrework0

        //////////////////////////////////////////////////////////////////////////
        // Member Access

        // State members
        [
            Description("Determines whether or not to use alpha-to-coverage as a multisampling technique when setting a pixel to a rendertarget"),
            Category("BlendState"),
        ]
        public Boolean AlphaToCoverageEnable
        {
            // Every setter writes m_desc only. The clone picks the value up at its next prework.
            get { return m_desc.AlphaToCoverageEnable; }
            set { m_desc.AlphaToCoverageEnable = value; }
        } // AlphaToCoverageEnable

        [
            Description("Enable (or disable) blending for rendertarget 0"),
            Category("BlendState"),
        ]
        public Boolean BlendEnable0
        {
            // Each BlendEnable property indexes a fixed slot. A BlendEnable array shorter than the
            // slot index throws IndexOutOfRangeException on get or set.
            get { return m_desc.BlendEnable[0]; }
            set { m_desc.BlendEnable[0] = value; }
        } // BlendEnable0

        [
            Description("Enable (or disable) blending for rendertarget 1"),
            Category("BlendState")
        ]
        public Boolean BlendEnable1
        {
            get { return m_desc.BlendEnable[1]; }
            set { m_desc.BlendEnable[1] = value; }
        } // BlendEnable1

        [
            Description("Enable (or disable) blending for rendertarget 2"),
            Category("BlendState")
        ]
        public Boolean BlendEnable2
        {
            get { return m_desc.BlendEnable[2]; }
            set { m_desc.BlendEnable[2] = value; }
        } // BlendEnable2

        [
            Description("Enable (or disable) blending for rendertarget 3"),
            Category("BlendState")
        ]
        public Boolean BlendEnable3
        {
            get { return m_desc.BlendEnable[3]; }
            set { m_desc.BlendEnable[3] = value; }
        } // BlendEnable3

        [
            Description("Enable (or disable) blending for rendertarget 4"),
            Category("BlendState")
        ]
        public Boolean BlendEnable4
        {
            get { return m_desc.BlendEnable[4]; }
            set { m_desc.BlendEnable[4] = value; }
        } // BlendEnable4

        [
            Description("Enable (or disable) blending for rendertarget 5"),
            Category("BlendState")
        ]
        public Boolean BlendEnable5
        {
            get { return m_desc.BlendEnable[5]; }
            set { m_desc.BlendEnable[5] = value; }
        } // BlendEnable5

        [
            Description("Enable (or disable) blending for rendertarget 6"),
            Category("BlendState")
        ]
        public Boolean BlendEnable6
        {
            get { return m_desc.BlendEnable[6]; }
            set { m_desc.BlendEnable[6] = value; }
        } // BlendEnable6

        [
            Description("Enable (or disable) blending for rendertarget 7"),
            Category("BlendState")
        ]
        public Boolean BlendEnable7
        {
            get { return m_desc.BlendEnable[7]; }
            set { m_desc.BlendEnable[7] = value; }
        } // BlendEnable7

        [
            Description("This blend option specifies the first RGB data source and includes an optional pre-blend operation"),
            Category("BlendState"),
        ]
        public BLEND SrcBlend
        {
            // The enum casts convert by numeric value with no range check, so a value with no
            // BLEND name (12, for example) passes through unchanged.
            get { return (BLEND)m_desc.SrcBlend; }
            set { m_desc.SrcBlend = (DX10PayloadLoader.D3D10_BLEND)value; }
        } // SrcBlend

        [
            Description("This blend option specifies the second RGB data source and includes an optional pre-blend operation"),
            Category("BlendState")
        ]
        public BLEND DestBlend
        {
            get { return (BLEND)m_desc.DestBlend; }
            set { m_desc.DestBlend = (DX10PayloadLoader.D3D10_BLEND)value; }
        } // DestBlend

        [
            Description("This blend operation defines how to combine the RGB data sources"),
            Category("BlendState"),
        ]
        public BLEND_OP BlendOp
        {
            get { return (BLEND_OP)m_desc.BlendOp; }
            set { m_desc.BlendOp = (DX10PayloadLoader.D3D10_BLEND_OP)value; }
        } // BlendOp

        [
            Description("This blend option specifies the first alpha data source and includes an optional pre-blend operation. Blend options that end in _COLOR are not allowed"),
            Category("BlendState"),
        ]
        public D3D_BLEND_NO_COLOR SrcBlendAlpha
        {
            // The alpha properties are shown through D3D_BLEND_NO_COLOR, while the value is stored
            // as a D3D10_BLEND of the same number.
            get { return (D3D_BLEND_NO_COLOR)m_desc.SrcBlendAlpha; }
            set { m_desc.SrcBlendAlpha = (DX10PayloadLoader.D3D10_BLEND)value; }
        } // SrcBlendAlpha

        [
            Description("This blend option specifies the second alpha data source and includes an optional pre-blend operation. Blend options that end in _COLOR are not allowed"),
            Category("BlendState")
        ]
        public D3D_BLEND_NO_COLOR DestBlendAlpha
        {
            get { return (D3D_BLEND_NO_COLOR)m_desc.DestBlendAlpha; }
            set { m_desc.DestBlendAlpha = (DX10PayloadLoader.D3D10_BLEND)value; }
        } // DestBlendAlpha

        [
            Description("This blend operation defines how to combine the alpha data sources"),
            Category("BlendState"),
        ]
        public BLEND_OP BlendOpAlpha
        {
            get { return (BLEND_OP)m_desc.BlendOpAlpha; }
            set { m_desc.BlendOpAlpha = (DX10PayloadLoader.D3D10_BLEND_OP)value; }
        } // BlendOpAlpha

        [
            Description("Render Target 0 per pixel color channel write mask (A=8, B=4, G=2, R=1)"),
            TypeConverter(typeof(ByteHexTypeConverter)),
            Category("BlendState")
        ]
        public Byte RenderTargetWriteMask0
        {
            // Each write-mask property shows the byte in hex through ByteHexTypeConverter. Setters
            // pass through ClampWriteMask, and getters return the stored byte as is.
            get { return ReadWriteMask(m_desc.RenderTargetWriteMask[0]); }
            set { m_desc.RenderTargetWriteMask[0] = ClampWriteMask(value); }
        } // RenderTargetWriteMask0

        [
            Description("Render Target 1 per pixel color channel write mask (A=8, B=4, G=2, R=1)"),
            TypeConverter(typeof(ByteHexTypeConverter)),
            Category("BlendState")
        ]
        public Byte RenderTargetWriteMask1
        {
            get { return ReadWriteMask(m_desc.RenderTargetWriteMask[1]); }
            set { m_desc.RenderTargetWriteMask[1] = ClampWriteMask(value); }
        } // RenderTargetWriteMask1

        [
            Description("Render Target 2 per pixel color channel write mask (A=8, B=4, G=2, R=1)"),
            TypeConverter(typeof(ByteHexTypeConverter)),
            Category("BlendState")
        ]
        public Byte RenderTargetWriteMask2
        {
            get { return ReadWriteMask(m_desc.RenderTargetWriteMask[2]); }
            set { m_desc.RenderTargetWriteMask[2] = ClampWriteMask(value); }
        } // RenderTargetWriteMask2

        [
            Description("Render Target 3 per pixel color channel write mask (A=8, B=4, G=2, R=1)"),
            TypeConverter(typeof(ByteHexTypeConverter)),
            Category("BlendState")
        ]
        public Byte RenderTargetWriteMask3
        {
            get { return ReadWriteMask(m_desc.RenderTargetWriteMask[3]); }
            set { m_desc.RenderTargetWriteMask[3] = ClampWriteMask(value); }
        } // RenderTargetWriteMask3

        [
            Description("Render Target 4 per pixel color channel write mask (A=8, B=4, G=2, R=1)"),
            TypeConverter(typeof(ByteHexTypeConverter)),
            Category("BlendState")
        ]
        public Byte RenderTargetWriteMask4
        {
            get { return ReadWriteMask(m_desc.RenderTargetWriteMask[4]); }
            set { m_desc.RenderTargetWriteMask[4] = ClampWriteMask(value); }
        } // RenderTargetWriteMask4
               
        [
            Description("Render Target 5 per pixel color channel write mask (A=8, B=4, G=2, R=1)"),
            TypeConverter(typeof(ByteHexTypeConverter)),
            Category("BlendState")
        ]
        public Byte RenderTargetWriteMask5
        {
            get { return ReadWriteMask(m_desc.RenderTargetWriteMask[5]); }
            set { m_desc.RenderTargetWriteMask[5] = ClampWriteMask(value); }
        } // RenderTargetWriteMask5

        [
            Description("Render Target 6 per pixel color channel write mask (A=8, B=4, G=2, R=1)"),
            TypeConverter(typeof(ByteHexTypeConverter)),
            Category("BlendState")
        ]
        public Byte RenderTargetWriteMask6
        {
            get { return ReadWriteMask(m_desc.RenderTargetWriteMask[6]); }
            set { m_desc.RenderTargetWriteMask[6] = ClampWriteMask(value); }
        } // RenderTargetWriteMask6

        [
            Description("Render Target 7 per pixel color channel write mask (A=8, B=4, G=2, R=1)"),
            TypeConverter(typeof(ByteHexTypeConverter)),
            Category("BlendState")
        ]
        public Byte RenderTargetWriteMask7
        {
            get { return ReadWriteMask(m_desc.RenderTargetWriteMask[7]); }
            set { m_desc.RenderTargetWriteMask[7] = ClampWriteMask(value); }
        } // RenderTargetWriteMask7

        /// <summary>
        /// Returns the mask unchanged, so a mask loaded with high bits set shows those bits until
        /// it is next assigned.
        /// </summary>
        private Byte ReadWriteMask(Byte mask) { return mask; }

        /// <summary>
        /// Keeps only the four channel bits: 0x1F becomes 0x0F, and 0x25 becomes 0x05.
        /// </summary>
        private Byte ClampWriteMask(Byte v) { return (Byte)(v & 0xF); } 
    } // class BlendState10_0
} // namespace Database.Liaisons.DX10.Structures
