/*
 * Exposes a DX10.1 blend-state resource for editing and keeps a serialisable clone of it in step.
 * PopulateFromLoader copies the loaded description into m_desc. It then encodes a second copy into
 * the clone element's payload and keeps the clone's own description in m_cloneDesc. The grid
 * properties read and write m_desc only. Just before the clone is written out, ToBufferPrework1
 * copies m_desc into m_cloneDesc and applies the base class's overrides on top. D3DCOLOR holds
 * four float channels and converts to and from a packed 0xAARRGGBB word.
 */
using System;

using System.Windows.Forms;
using System.ComponentModel;

using Database.Elements;
using Database.Liaisons.DX_Common;

namespace Database.Liaisons.DX10.Structures
{
    public class BlendState10_1 : Database.Liaisons.DX1x.Structures.BlendStateBase
    {
        /// <summary>
        /// Editable description that every property below reads and writes; it is a fresh copy, so
        /// edits never reach the loader's rsc.ResDesc.
        /// </summary>
        private DX10PayloadLoader.D3D10_BLEND_DESC1 m_desc;
        /// <summary>
        /// Taken from the clone resource's decoded payload. ToBufferPrework1 fills this object in
        /// place rather than replacing it, so its writes land in what that payload holds.
        /// </summary>
        private DX10PayloadLoader.D3D10_BLEND_DESC1 m_cloneDesc;

        /// <summary>
        /// Hides the base method and narrows the argument; a resource of any other loader type
        /// fails the cast with InvalidCastException.
        /// </summary>
        public new Database.Elements.Resource PopulateFromLoader(DX10PayloadLoader.Resource rsc)
        {
            return PopulateFromLoader((DX10PayloadLoader.ID3D10BlendState1Rsc)rsc);
        }

        /// <summary>
        /// Order matters: m_cloneResource exists only after CreateCloneElement, so reading
        /// m_cloneDesc and registering the hook must follow it. Returns the clone, not the loaded
        /// resource.
        /// </summary>
        public Database.Elements.Resource PopulateFromLoader(DX10PayloadLoader.ID3D10BlendState1Rsc rsc)
        {
            m_desc = new DX10PayloadLoader.D3D10_BLEND_DESC1();
            CopyDesc(m_desc, rsc.ResDesc);

            // The new resource carries over ParentID and gets its own copy of the description
            // before being encoded into payload bytes for the clone.
            DX10PayloadLoader.ID3D10BlendState1Rsc newRsc = new DX10PayloadLoader.ID3D10BlendState1Rsc();

            newRsc.ParentID = rsc.ParentID;
            newRsc.ResDesc = new DX10PayloadLoader.D3D10_BLEND_DESC1();
            CopyDesc(newRsc.ResDesc, rsc.ResDesc);
            byte[] payload = DX10PayloadLoader.EncodeID3D10BlendState1Rsc(newRsc);
            CreateCloneElement(70, payload);
            // Read back from the clone's payload rather than from newRsc, so the object edited
            // later is the one the clone holds.
            m_cloneDesc = ((DX10PayloadLoader.ID3D10BlendState1Rsc)((Resource)m_cloneResource.MyLiaison).ResourcePayload).ResDesc;
            ((Resource)m_cloneResource.MyLiaison).RegisterPreToBuffer(ToBufferPrework1);
            return m_cloneResource;
        }

        /// <summary>
        /// Deep copy: RenderTarget is reallocated at src's length and each entry is rebuilt field
        /// by field, so later writes to dest never reach src. For example, a src with 8 targets
        /// gives dest a fresh 8-entry array. dest itself is not replaced, which lets callers refill
        /// an object that others already hold.
        /// </summary>
        public void CopyDesc(DX10PayloadLoader.D3D10_BLEND_DESC1 dest, DX10PayloadLoader.D3D10_BLEND_DESC1 src)
        {
            dest.AlphaToCoverageEnable = src.AlphaToCoverageEnable;
            dest.IndependentBlendEnable = src.IndependentBlendEnable;
            dest.RenderTarget = new DX10PayloadLoader.D3D10_RENDER_TARGET_BLEND_DESC1[src.RenderTarget.Length];
            for (int i = 0; i < dest.RenderTarget.Length; ++i)
            {
                dest.RenderTarget[i] = new DX10PayloadLoader.D3D10_RENDER_TARGET_BLEND_DESC1();
                dest.RenderTarget[i].BlendEnable = src.RenderTarget[i].BlendEnable;
                dest.RenderTarget[i].BlendOp = src.RenderTarget[i].BlendOp;
                dest.RenderTarget[i].BlendOpAlpha = src.RenderTarget[i].BlendOpAlpha;
                dest.RenderTarget[i].DestBlend = src.RenderTarget[i].DestBlend;
                dest.RenderTarget[i].DestBlendAlpha = src.RenderTarget[i].DestBlendAlpha;
                dest.RenderTarget[i].RenderTargetWriteMask = src.RenderTarget[i].RenderTargetWriteMask;
                dest.RenderTarget[i].SrcBlend = src.RenderTarget[i].SrcBlend;
                dest.RenderTarget[i].SrcBlendAlpha = src.RenderTarget[i].SrcBlendAlpha;
            }
        }

        /// <summary>
        /// Starts each time from a fresh copy of m_desc, so repeated calls don't stack earlier
        /// overrides. Each value in m_overrides is a bit set applied to every render target in list
        /// order, so a later value wins over an earlier one.
        /// </summary>
        private void ToBufferPrework1()
        {
            CopyDesc(m_cloneDesc, m_desc);
            foreach (uint ov in m_overrides)
            {
                for (int rt = 0; rt < m_cloneDesc.RenderTarget.Length; ++rt)
                {
                    // Bits are tested in this order, so when both 1 and 2 are set blending ends up
                    // off, and 8 likewise beats 4. Example: ov = 0x0A (2 and 8) disables blending
                    // and writes no channels on all targets.
                    if ((ov & 1u) != 0)
                        m_cloneDesc.RenderTarget[rt].BlendEnable = true;
                    if ((ov & 2u) != 0)
                        m_cloneDesc.RenderTarget[rt].BlendEnable = false;
                    if ((ov & 4u) != 0)
                        m_cloneDesc.RenderTarget[rt].RenderTargetWriteMask = 0xF;
                    if ((ov & 8u) != 0)
                        m_cloneDesc.RenderTarget[rt].RenderTargetWriteMask = 0;
                    // Bit 16 makes colour blending additive, ONE plus ONE; the alpha factors and
                    // BlendOpAlpha keep the values copied from m_desc.
                    if ((ov & 16u) != 0)
                    {
                        m_cloneDesc.RenderTarget[rt].BlendOp = DX10PayloadLoader.D3D10_BLEND_OP.D3D10_BLEND_OP_ADD;
                        m_cloneDesc.RenderTarget[rt].SrcBlend = DX10PayloadLoader.D3D10_BLEND.D3D10_BLEND_ONE;
                        m_cloneDesc.RenderTarget[rt].DestBlend = DX10PayloadLoader.D3D10_BLEND.D3D10_BLEND_ONE;
                    }
                }
            }
        }

        [Description("Determines whether or not to use alpha-to-coverage as a multisampling technique when setting a pixel to a rendertarget"), Category("BlendState")]
        public bool AlphaToCoverageEnable
        {
            get { return m_desc.AlphaToCoverageEnable; }
            set { m_desc.AlphaToCoverageEnable = value; }
        }

        /// <summary>
        /// BlendEnable0 to BlendEnable7 index RenderTarget[0..7] directly, so the description needs
        /// at least eight entries or access throws IndexOutOfRangeException.
        /// </summary>
        [Description("Enable (or disable) blending for rendertarget 0"), Category("BlendState")]
        public bool BlendEnable0
        {
            get { return m_desc.RenderTarget[0].BlendEnable; }
            set { m_desc.RenderTarget[0].BlendEnable = value; }
        }

        [Description("Enable (or disable) blending for rendertarget 1"), Category("BlendState")]
        public bool BlendEnable1
        {
            get { return m_desc.RenderTarget[1].BlendEnable; }
            set { m_desc.RenderTarget[1].BlendEnable = value; }
        }

        [Description("Enable (or disable) blending for rendertarget 2"), Category("BlendState")]
        public bool BlendEnable2
        {
            get { return m_desc.RenderTarget[2].BlendEnable; }
            set { m_desc.RenderTarget[2].BlendEnable = value; }
        }

        [Description("Enable (or disable) blending for rendertarget 3"), Category("BlendState")]
        public bool BlendEnable3
        {
            get { return m_desc.RenderTarget[3].BlendEnable; }
            set { m_desc.RenderTarget[3].BlendEnable = value; }
        }

        [Description("Enable (or disable) blending for rendertarget 4"), Category("BlendState")]
        public bool BlendEnable4
        {
            get { return m_desc.RenderTarget[4].BlendEnable; }
            set { m_desc.RenderTarget[4].BlendEnable = value; }
        }

        [Description("Enable (or disable) blending for rendertarget 5"), Category("BlendState")]
        public bool BlendEnable5
        {
            get { return m_desc.RenderTarget[5].BlendEnable; }
            set { m_desc.RenderTarget[5].BlendEnable = value; }
        }

        [Description("Enable (or disable) blending for rendertarget 6"), Category("BlendState")]
        public bool BlendEnable6
        {
            get { return m_desc.RenderTarget[6].BlendEnable; }
            set { m_desc.RenderTarget[6].BlendEnable = value; }
        }

        [Description("Enable (or disable) blending for rendertarget 7"), Category("BlendState")]
        public bool BlendEnable7
        {
            get { return m_desc.RenderTarget[7].BlendEnable; }
            set { m_desc.RenderTarget[7].BlendEnable = value; }
        }

        /// <summary>
        /// The colour and alpha factors and operations below edit render target 0 only; other
        /// targets keep their loaded values unless an override changes them. Conversion is a plain
        /// enum cast, which relies on both enums sharing numeric values.
        /// </summary>
        [Description("This blend option specifies the first RGB data source and includes an optional pre-blend operation"), Category("BlendState")]
        public BLEND SrcBlend
        {
            get { return (Database.Liaisons.DX1x.Structures.BlendStateBase.BLEND)m_desc.RenderTarget[0].SrcBlend; }
            set { m_desc.RenderTarget[0].SrcBlend = (DX10PayloadLoader.D3D10_BLEND)value; }
        }
        [Description("This blend option specifies the second RGB data source and includes an optional pre-blend operation"), Category("BlendState")]
        public BLEND DestBlend
        {
            get { return (Database.Liaisons.DX1x.Structures.BlendStateBase.BLEND)m_desc.RenderTarget[0].DestBlend; }
            set { m_desc.RenderTarget[0].DestBlend = (DX10PayloadLoader.D3D10_BLEND)value; }
        }

        [Description("This blend operation defines how to combine the RGB data sources"), Category("BlendState")]
        public BLEND_OP BlendOp
        {
            get { return (Database.Liaisons.DX1x.Structures.BlendStateBase.BLEND_OP)m_desc.RenderTarget[0].BlendOp; }
            set { m_desc.RenderTarget[0].BlendOp = (DX10PayloadLoader.D3D10_BLEND_OP)value; }
        }

        /// <summary>
        /// The setter casts the value straight to D3D10_BLEND with no range check.
        /// </summary>
        [Description("This blend option specifies the first alpha data source and includes an optional pre-blend operation. Blend options that end in _COLOR are not allowed"), Category("BlendState")]
        public D3D_BLEND_NO_COLOR SrcBlendAlpha
        {
            get { return (D3D_BLEND_NO_COLOR)m_desc.RenderTarget[0].SrcBlendAlpha; }
            set { m_desc.RenderTarget[0].SrcBlendAlpha = (DX10PayloadLoader.D3D10_BLEND)value; }
        }

        [Description("This blend option specifies the second alpha data source and includes an optional pre-blend operation. Blend options that end in _COLOR are not allowed"), Category("BlendState")]
        public D3D_BLEND_NO_COLOR DestBlendAlpha
        {
            get { return (D3D_BLEND_NO_COLOR)m_desc.RenderTarget[0].DestBlendAlpha; }
            set { m_desc.RenderTarget[0].DestBlendAlpha = (DX10PayloadLoader.D3D10_BLEND)value; }
        }

        [Description("This blend operation defines how to combine the alpha data sources"), Category("BlendState")]
        public BLEND_OP BlendOpAlpha
        {
            get { return (Database.Liaisons.DX1x.Structures.BlendStateBase.BLEND_OP)m_desc.RenderTarget[0].BlendOpAlpha; }
            set { m_desc.RenderTarget[0].BlendOpAlpha = (DX10PayloadLoader.D3D10_BLEND_OP)value; }
        }

        /// <summary>
        /// Setters keep only the low four bits, so 0x1F is stored as 0x0F. The getter returns the
        /// stored byte unchanged.
        /// </summary>
        [Description("Render Target 0 per pixel color channel write mask (A=8, B=4, G=2, R=1)"), Category("BlendState"), TypeConverter(typeof(ByteHexTypeConverter))]
        public byte RenderTargetWriteMask0
        {
            get { return ReadWriteMask(m_desc.RenderTarget[0].RenderTargetWriteMask); }
            set { m_desc.RenderTarget[0].RenderTargetWriteMask = ClampWriteMask(value); }
        }

        [Description("Render Target 1 per pixel color channel write mask (A=8, B=4, G=2, R=1)"), Category("BlendState"), TypeConverter(typeof(ByteHexTypeConverter))]
        public byte RenderTargetWriteMask1
        {
            get { return ReadWriteMask(m_desc.RenderTarget[1].RenderTargetWriteMask); }
            set { m_desc.RenderTarget[1].RenderTargetWriteMask = ClampWriteMask(value); }
        }

        [Description("Render Target 2 per pixel color channel write mask (A=8, B=4, G=2, R=1)"), Category("BlendState"), TypeConverter(typeof(ByteHexTypeConverter))]
        public byte RenderTargetWriteMask2
        {
            get { return ReadWriteMask(m_desc.RenderTarget[2].RenderTargetWriteMask); }
            set { m_desc.RenderTarget[2].RenderTargetWriteMask = ClampWriteMask(value); }
        }

        [Description("Render Target 3 per pixel color channel write mask (A=8, B=4, G=2, R=1)"), Category("BlendState"), TypeConverter(typeof(ByteHexTypeConverter))]
        public byte RenderTargetWriteMask3
        {
            get { return ReadWriteMask(m_desc.RenderTarget[3].RenderTargetWriteMask); }
            set { m_desc.RenderTarget[3].RenderTargetWriteMask = ClampWriteMask(value); }
        }

        [Description("Render Target 4 per pixel color channel write mask (A=8, B=4, G=2, R=1)"), Category("BlendState"), TypeConverter(typeof(ByteHexTypeConverter))]
        public byte RenderTargetWriteMask4
        {
            get { return ReadWriteMask(m_desc.RenderTarget[4].RenderTargetWriteMask); }
            set { m_desc.RenderTarget[4].RenderTargetWriteMask = ClampWriteMask(value); }
        }

        [Description("Render Target 5 per pixel color channel write mask (A=8, B=4, G=2, R=1)"), Category("BlendState"), TypeConverter(typeof(ByteHexTypeConverter))]
        public byte RenderTargetWriteMask5
        {
            get { return ReadWriteMask(m_desc.RenderTarget[5].RenderTargetWriteMask); }
            set { m_desc.RenderTarget[5].RenderTargetWriteMask = ClampWriteMask(value); }
        }

        [Description("Render Target 6 per pixel color channel write mask (A=8, B=4, G=2, R=1)"), Category("BlendState"), TypeConverter(typeof(ByteHexTypeConverter))]
        public byte RenderTargetWriteMask6
        {
            get { return ReadWriteMask(m_desc.RenderTarget[6].RenderTargetWriteMask); }
            set { m_desc.RenderTarget[6].RenderTargetWriteMask = ClampWriteMask(value); }
        }

        [Description("Render Target 7 per pixel color channel write mask (A=8, B=4, G=2, R=1)"), Category("BlendState"), TypeConverter(typeof(ByteHexTypeConverter))]
        public byte RenderTargetWriteMask7
        {
            get { return ReadWriteMask(m_desc.RenderTarget[7].RenderTargetWriteMask); }
            set { m_desc.RenderTarget[7].RenderTargetWriteMask = ClampWriteMask(value); }
        }

        byte ReadWriteMask(byte mask)
        {
            return mask;
        }


        /// <summary>
        /// Masks to the four channel bits; 0x25 becomes 0x05.
        /// </summary>
        byte ClampWriteMask(byte v)
        {
            return (byte)(v & 0xF);
        }
    }

    /// <summary>
    /// The converter lets a property grid show the four channels as expandable sub-properties.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class D3DCOLOR
    {
        /// <summary>
        /// Red, green, blue and alpha at indices 0 to 3, stored unclamped.
        /// </summary>
        float[] rgba;

        /// <summary>
        /// Copies the first four elements into a new array, so later changes to color don't reach
        /// this object. Extra elements are ignored; a shorter array throws
        /// IndexOutOfRangeException.
        /// </summary>
        public D3DCOLOR(float[] color)
        {
            rgba = new float[4];
            rgba[0] = color[0];
            rgba[1] = color[1];
            rgba[2] = color[2];
            rgba[3] = color[3];
        }

        /// <summary>
        /// A D3D9 colour word, 0xAARRGGBB, each channel scaled to 0..1.
        /// </summary>
        public D3DCOLOR(uint argb)
            : this(new float[] { ((argb >> 16) & 0xFF) / 255f, ((argb >> 8) & 0xFF) / 255f, (argb & 0xFF) / 255f, (argb >> 24) / 255f })
        {
        }

        /// <summary>
        /// Packs as 0xAARRGGBB: the loop visits alpha, red, green, blue and shifts the bytes
        /// already packed up by eight each time. Each channel is clamped to 0..1, scaled by 255 and
        /// rounded, so 1.2 gives 255 and -0.1 gives 0. Example: alpha 1, red 0.5, green 0, blue 0
        /// gives 0xFF800000, since 127.5 rounds to the even 128.
        /// </summary>
        public static explicit operator uint(D3DCOLOR c)
        {
            uint argb = 0;
            foreach (int i in new int[] { 3, 0, 1, 2 })
                argb = (argb << 8) | (uint)Math.Round(Math.Min(Math.Max(c.rgba[i], 0f), 1f) * 255f);
            return argb;
        }

        public Single Red
        {
            get { return rgba[0]; }
            set { rgba[0] = value; }
        }

        public Single Green
        {
            get { return rgba[1]; }
            set { rgba[1] = value; }
        }

        public Single Blue
        {
            get { return rgba[2]; }
            set { rgba[2] = value; }
        }

        public Single Alpha
        {
            get { return rgba[3]; }
            set { rgba[3] = value; }
        }

        /// <summary>
        /// Compares all four channels with exact float equality; a null or non-D3DCOLOR argument
        /// returns false.
        /// </summary>
        public override bool Equals(Object obj)
        {
            D3DCOLOR col = obj as D3DCOLOR;
            if (col == null)
                return false;
            return rgba[0] == col.rgba[0] && rgba[1] == col.rgba[1] && rgba[2] == col.rgba[2] &&
                   rgba[3] == col.rgba[3];
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Passes the four channels to a localized format string in red, green, blue, alpha order.
        /// </summary>
        public override string ToString()
        {
            return String.Format(global::Database.LocalizationStrings.D3dColor_RgbFormatString, rgba[0], rgba[1], rgba[2], rgba[3]);
        }
    }
}
