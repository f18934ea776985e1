/*
 * Holds the Direct3D 9 sampler state for 21 sampler stages as editable objects, and moves that
 * state between those objects and a loader state block. SamplerStates owns a fixed array of 21
 * SamplerState objects, and the constructor fills every slot. PopulateFromLoader hands each
 * stage's uint array from the loader block to State.LoadPropertySet32 together with the matching
 * object. WriteModifications hands the same objects and arrays to State.SavePropertySet32 in the
 * same stage order. The Sampler00 to Sampler20 properties expose the slots one by one, with
 * Description and Category attributes for property-grid display. SamplerState keeps thirteen
 * private fields behind properties numbered 1 to 13 by EnumerationAttribute.
 */
using System;
using System.ComponentModel;
using D3DCOLOR = Database.Liaisons.DX10.Structures.D3DCOLOR;

namespace Database.Liaisons.DX9.Structures
{
    /// <summary>
    /// This object represents all the D3D9 Sampler state
    /// </summary>
    public class SamplerStates : StateComponentDX9
    {
        /// <summary>
        /// Returns the localized display name for this component; the text depends only on the
        /// localization resource, not on any stage's contents.
        /// </summary>
        public string GetComponentName()
        {
            return LocalizationStrings.SamplerStates;
        }

        /// <summary>
        /// Loads the stages in index order from 0 to 20. The loader block's SamplerStates must hold
        /// at least 21 entries: a shorter outer array throws IndexOutOfRangeException at the first
        /// missing index, and by then the earlier stages have already been loaded.
        /// </summary>
        public void PopulateFromLoader(DX9PayloadLoader.StateBlockD3D9 loaderBlock)
        {

            // The count and order here must stay the same as in WriteModifications, because on
            // both sides stage n means m_stages[n].
            for (int stage = 0; stage < 21; stage++)
            {
                // Stage n of the block pairs with slot n; for example, stage 5 reads
                // SamplerStates[5] into the object exposed as Sampler05.
                uint[] loaderStage = loaderBlock.SamplerStates[stage];
                // The same true argument is passed here and in WriteModifications, so loading and
                // saving call the helpers with matching settings.
                State.LoadPropertySet32(m_stages[stage], loaderStage, true);
            }
        }

        /// <summary>
        /// Does the reverse of PopulateFromLoader for all 21 stages. Each stage's existing array in
        /// the loader block is passed to the helper, and the block's outer array is never
        /// reassigned here, so it must already hold 21 entries.
        /// </summary>
        public void WriteModifications(DX9PayloadLoader.StateBlockD3D9 loaderBlock)
        {

            for (int stage = 0; stage < 21; stage++)
            {
                // Writes whatever object sits in the slot at this moment, including one that was
                // swapped in through a SamplerNN setter.
                State.SavePropertySet32(m_stages[stage], loaderBlock.SamplerStates[stage], true);
            }
        }

        /// <summary>
        /// Indexed by stage number from 0 to 20. The length 21 must match the bounds hard-coded in
        /// the constructor, PopulateFromLoader and WriteModifications, which do not read
        /// m_stages.Length.
        /// </summary>
        private SamplerState[] m_stages = new SamplerState[21];

        /// <summary>
        /// default constructor 
        /// </summary>
        public SamplerStates()
            : base()
        {
            // Fills every slot with a default SamplerState, so the getters and the load and save
            // loops find an object in each slot unless a setter later stores null.
            for (int i = 0; i < 21; i++)
                this.m_stages[i] = new SamplerState();
        }

        
        /// <summary>
        /// Each SamplerNN property is a direct view of slot NN. The getter returns the stored
        /// object itself, so edits made through it change the state that WriteModifications saves,
        /// and the setter replaces the object in the slot. The EnumerationAttribute carries the
        /// same number as the slot.
        /// </summary>
        [Enumeration(0)]
        [Description("Stage 0 Texture Sampler State")][Category("Samplers")] public SamplerState Sampler00 { get { return m_stages[0]; } set { m_stages[0] = value; } }

        [Enumeration(1)]
        [Description("Stage 1 Texture Sampler State")] [Category("Samplers")] public SamplerState Sampler01 { get { return m_stages[1]; } set { m_stages[1] = value; } }

        [Enumeration(2)]
        [Description("Stage 2 Texture Sampler State")] [Category("Samplers")] public SamplerState Sampler02 { get { return m_stages[2]; } set { m_stages[2] = value; } }

        [Enumeration(3)]
        [Description("Stage 3 Texture Sampler State")] [Category("Samplers")] public SamplerState Sampler03 { get { return m_stages[3]; } set { m_stages[3] = value; } }

        [Enumeration(4)]
        [Description("Stage 4 Texture Sampler State")] [Category("Samplers")] public SamplerState Sampler04 { get { return m_stages[4]; } set { m_stages[4] = value; } }

        [Enumeration(5)]
        [Description("Stage 5 Texture Sampler State")] [Category("Samplers")] public SamplerState Sampler05 { get { return m_stages[5]; } set { m_stages[5] = value; } }

        [Enumeration(6)]
        [Description("Stage 6 Texture Sampler State")] [Category("Samplers")] public SamplerState Sampler06 { get { return m_stages[6]; } set { m_stages[6] = value; } }

        [Enumeration(7)]
        [Description("Stage 7 Texture Sampler State")] [Category("Samplers")] public SamplerState Sampler07 { get { return m_stages[7]; } set { m_stages[7] = value; } }

        [Enumeration(8)]
        [Description("Stage 8 Texture Sampler State")] [Category("Samplers")] public SamplerState Sampler08 { get { return m_stages[8]; } set { m_stages[8] = value; } }

        [Enumeration(9)]
        [Description("Stage 9 Texture Sampler State")] [Category("Samplers")] public SamplerState Sampler09 { get { return m_stages[9]; } set { m_stages[9] = value; } }

        [Enumeration(10)]
        [Description("Stage 10 Texture Sampler State")] [Category("Samplers")]  public SamplerState Sampler10 { get { return m_stages[10]; } set { m_stages[10] = value; } }

        [Enumeration(11)]
        [Description("Stage 11 Texture Sampler State")] [Category("Samplers")] public SamplerState Sampler11 { get { return m_stages[11]; } set { m_stages[11] = value; } }

        [Enumeration(12)]
        [Description("Stage 12 Texture Sampler State")] [Category("Samplers")] public SamplerState Sampler12 { get { return m_stages[12]; } set { m_stages[12] = value; } }

        [Enumeration(13)]
        [Description("Stage 13 Texture Sampler State")] [Category("Samplers")] public SamplerState Sampler13 { get { return m_stages[13]; } set { m_stages[13] = value; } }

        [Enumeration(14)]
        [Description("Stage 14 Texture Sampler State")] [Category("Samplers")] public SamplerState Sampler14 { get { return m_stages[14]; } set { m_stages[14] = value; } }

        [Enumeration(15)]
        [Description("Stage 15 Texture Sampler State")] [Category("Samplers")] public SamplerState Sampler15 { get { return m_stages[15]; } set { m_stages[15] = value; } }

        [Enumeration(16)]
        [Description("Stage 16 Texture Sampler State")] [Category("Samplers")] public SamplerState Sampler16 { get { return m_stages[16]; } set { m_stages[16] = value; } }

        [Enumeration(17)]
        [Description("Stage 17 Texture Sampler State")] [Category("Samplers")] public SamplerState Sampler17 { get { return m_stages[17]; } set { m_stages[17] = value; } }

        [Enumeration(18)]
        [Description("Stage 18 Texture Sampler State")] [Category("Samplers")] public SamplerState Sampler18 { get { return m_stages[18]; } set { m_stages[18] = value; } }

        [Enumeration(19)]
        [Description("Stage 19 Texture Sampler State")] [Category("Samplers")] public SamplerState Sampler19 { get { return m_stages[19]; } set { m_stages[19] = value; } }

        /// <summary>
        /// Last slot. Adding a stage would need a new property here as well as a larger array and
        /// larger loop bounds.
        /// </summary>
        [Enumeration(20)]
        [Description("Stage 20 Texture Sampler State")] [Category("Samplers")] public SamplerState Sampler20 { get { return m_stages[20]; } set { m_stages[20] = value; } }
    }


    /// <summary>
    /// ExpandableObjectConverter lets a PropertyGrid expand a SamplerState, shown as a property of
    /// SamplerStates, into its own properties, grouped by the Category attributes below.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class SamplerState
    {
        /// <summary>
        /// Address modes and filters start at the zero value of their enums, because nothing
        /// assigns them at construction.
        /// </summary>
        DX9PayloadLoader.D3DTEXTUREADDRESS m_ADDRESSU;
        DX9PayloadLoader.D3DTEXTUREADDRESS m_ADDRESSV;
        DX9PayloadLoader.D3DTEXTUREADDRESS m_ADDRESSW;
        /// <summary>
        /// The only field with an explicit initializer, so BORDERCOLOR is not null on a new object;
        /// the color starts as 0.
        /// </summary>
        D3DCOLOR m_BORDERCOLOR = new D3DCOLOR((UInt32)0);
        DX9PayloadLoader.D3DTEXTUREFILTERTYPE m_MAGFILTER;
        DX9PayloadLoader.D3DTEXTUREFILTERTYPE m_MINFILTER;
        DX9PayloadLoader.D3DTEXTUREFILTERTYPE m_MIPFILTER;
        /// <summary>
        /// Like the other numeric fields, this starts at zero, here 0.0f.
        /// </summary>
        float m_MIPMAPLODBIAS;
        UInt32 m_MAXMIPLEVEL;
        UInt32 m_MAXANISOTROPY;
        UInt32 m_SRGBTEXTURE;
        UInt32 m_ELEMENTINDEX;
        UInt32 m_DMAPOFFSET;

        /// <summary>
        /// Creates Default sampler states
        /// </summary>
        public SamplerState()
        {
            // Leaves every field at its initial value.
            return;
        }
        
        /// <summary>
        /// Summary of sampler state
        /// </summary>
        public override string ToString()
        {
            // Returns the same localized text for every instance whatever its fields hold, so an
            // expanded row shows that fixed label instead of a summary of the values.
            return LocalizationStrings.SamplerState_ToString ;
        }

        //public properties

        //Texture - address mode for u coordinate. 
        [Category("Addressing")] [EnumerationAttribute(1)]
        [Description("Texture-address mode for the u coordinate")]
        public DX9PayloadLoader.D3DTEXTUREADDRESS ADDRESSU { get { return m_ADDRESSU; } set { m_ADDRESSU = value; } }

        //Texture - address mode for v coordinate. 
        [Category("Addressing")]  [EnumerationAttribute(2)]
        [Description("Texture-address mode for the v coordinate")]
        public DX9PayloadLoader.D3DTEXTUREADDRESS ADDRESSV { get { return m_ADDRESSV; } set { m_ADDRESSV = value; } }

        //Texture - address mode for w coordinate. 
        [Category("Addressing")] [EnumerationAttribute(3)]
        [Description("Texture-address mode for the w coordinate")]
        public DX9PayloadLoader.D3DTEXTUREADDRESS ADDRESSW { get { return m_ADDRESSW; } set { m_ADDRESSW = value; } }

        //Border color, used when AddressU or AddressV ) is set to D3DTADDRESS_BORDER.
        [Category("Addressing")]  [EnumerationAttribute(4)]
        [Description("Border color")]
        public D3DCOLOR BORDERCOLOR { get { return m_BORDERCOLOR; } set { m_BORDERCOLOR = value; } }

        //Magnification filter. 
        [Category("Filtering")]  [EnumerationAttribute(5)]
        [Description("Magnification filter")]
        public DX9PayloadLoader.D3DTEXTUREFILTERTYPE MAGFILTER { get { return m_MAGFILTER; } set { m_MAGFILTER = value; } }

        //Minification filter. 
        [Category("Filtering")] [EnumerationAttribute(6)]
        [Description("Minification filter")]
        public DX9PayloadLoader.D3DTEXTUREFILTERTYPE MINFILTER { get { return m_MINFILTER; } set { m_MINFILTER = value; } }

        //Mipmap filter to use during minification. 
        [Category("Mip-mapping")]  [EnumerationAttribute(7)]
        [Description("Mipmap filter to use during minification")]
        public DX9PayloadLoader.D3DTEXTUREFILTERTYPE MIPFILTER { get { return m_MIPFILTER; } set { m_MIPFILTER = value; } }

        //Mipmap level-of-detail bias. 
        [Category("Mip-mapping")]  [EnumerationAttribute(8)]
        [Description("Mipmap level-of-detail bias")]
        public float MIPMAPLODBIAS { get { return m_MIPMAPLODBIAS; } set { m_MIPMAPLODBIAS = value; } }

        //Level-of-detail index of largest map to use.
        [Category("Mip-mapping")]  [EnumerationAttribute(9)]
        [Description("Level-of-detail index of largest map to use")]
        public UInt32 MAXMIPLEVEL { get { return m_MAXMIPLEVEL; } set { m_MAXMIPLEVEL = value; } }

        //Maximum anisotropy. 
        [Category("Filtering")] [EnumerationAttribute(10)]
        [Description("Maximum anisotropy")]
        public UInt32 MAXANISOTROPY { get { return m_MAXANISOTROPY; } set { m_MAXANISOTROPY = value; } }

        //Gamma correction value. 
        [Category("Misc")] [EnumerationAttribute(11)]
        [Description("Gamma correction value. The default value is 0, which means gamma is 1.0 and no correction is required. Otherwise, this value means that the sampler should assume gamma of 2.2 on the content and convert it to linear (gamma 1.0) before presenting it to the pixel shader.")]
        public UInt32 SRGBTEXTURE { get { return m_SRGBTEXTURE; } set { m_SRGBTEXTURE = value; } }

        //Used when a multielement texture is assigned to a sampler, indicates which element index to use.
        [Category("Misc")] [EnumerationAttribute(12)]
        [Description("When a multielement texture is assigned to the sampler, this indicates which element index to use")]
        public UInt32 ELEMENTINDEX { get { return m_ELEMENTINDEX; } set { m_ELEMENTINDEX = value; } }

        // Vertex offset in the presampled displacement map. This is a constant used by the tessellator. 
        [Category("Misc")] [EnumerationAttribute(13)]
        [Description("Vertex offset in the presampled displacement map. This is a constant used by the tessellator.")]
        public UInt32 DMAPOFFSET { get { return m_DMAPOFFSET; } set { m_DMAPOFFSET = value; } }
    }
}
