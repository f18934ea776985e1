/*
 * Presents one Direct3D 9 render-state block as typed properties that a property grid can show and
 * edit. PopulateFromLoader hands this object and the loader block's RStates to
 * State.LoadPropertySet32 to fill the properties, and WriteModifications hands the same pair to
 * State.SavePropertySet32 to store them back. Load has to run first, because until then every
 * field holds its default: zero, false, or a D3DCOLOR built from zero. The private fields are the
 * only storage, and the grid, the load call and the save call all reach them through the public
 * properties. A few setters mask or clamp what they receive: the wrap and colour-write masks, fog
 * density, the point-size limits and the tessellation levels.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design ;
using System.ComponentModel.Design ;
using D3DCOLOR = Database.Liaisons.DX10.Structures.D3DCOLOR;

namespace Database.Liaisons.DX9.Structures
{
	/// <summary>
	/// Holds one captured frame's Direct3D 9 render states as properties for a property grid. Each
	/// property's Enumeration attribute gives the render-state index it stands for, Category picks
	/// its group in the grid, and Description supplies the help text. Masking and clamping happen
	/// only in setters, so any value assigned through a property is kept within the ranges noted
	/// below.
	/// </summary>
	public class RenderStates : StateComponentDX9
	{
	/// <summary>
	/// Every field below backs the public property of the same name. Code inside this class that
	/// assigns a field directly bypasses any masking or clamping that property's setter performs.
	/// </summary>
	private DX9PayloadLoader.D3DZBUFFERTYPE m_ZENABLE;
	/// <summary>
	/// Fill and shade modes are stored as loader enums, so the grid offers only the named members
	/// for them.
	/// </summary>
	private DX9PayloadLoader.D3DFILLMODE m_FILLMODE;
	private DX9PayloadLoader.D3DSHADEMODE m_SHADEMODE;
	/// <summary>
	/// Boolean states are kept as bool here, whatever width the underlying render-state data uses
	/// for them.
	/// </summary>
	private bool m_ZWRITEENABLE;
	private bool m_ALPHATESTENABLE;
	private bool m_LASTPIXEL;
	/// <summary>
	/// Source and destination blend share the D3DBLEND enum, and nothing here checks that the two
	/// factors make sense together.
	/// </summary>
	private DX9PayloadLoader.D3DBLEND m_SRCBLEND;
	private DX9PayloadLoader.D3DBLEND m_DESTBLEND;
	private DX9PayloadLoader.D3DCULL m_CULLMODE;
	private DX9PayloadLoader.D3DCMPFUNC m_ZFUNC;
	/// <summary>
	/// Declaring this as a byte limits the alpha reference to 0 to 255 through the type itself, so
	/// the setter needs no range check.
	/// </summary>
	private byte m_ALPHAREF;
	private DX9PayloadLoader.D3DCMPFUNC m_ALPHAFUNC;
	private bool m_DITHERENABLE;
	private bool m_ALPHABLENDENABLE;
	private bool m_FOGENABLE;
	private bool m_SPECULARENABLE;
	/// <summary>
	/// Colour fields start as a D3DCOLOR built from zero rather than null, so the grid and the save
	/// path have an object to work with before anything is loaded.
	/// </summary>
	private D3DCOLOR m_FOGCOLOR = new D3DCOLOR( (uint)0 ) ;
	private DX9PayloadLoader.D3DFOGMODE m_FOGTABLEMODE;
	private float m_FOGSTART;
	private float m_FOGEND;
	private float m_FOGDENSITY;
	private bool m_RANGEFOGENABLE;
	private bool m_STENCILENABLE;
	/// <summary>
	/// The three stencil operations cover the fail, depth-fail and pass outcomes of the clockwise
	/// test. They are kept apart from the CCW fields further down.
	/// </summary>
	private DX9PayloadLoader.D3DSTENCILOP m_STENCILFAIL;
	private DX9PayloadLoader.D3DSTENCILOP m_STENCILZFAIL;
	private DX9PayloadLoader.D3DSTENCILOP m_STENCILPASS;
	private DX9PayloadLoader.D3DCMPFUNC m_STENCILFUNC;
	/// <summary>
	/// The stencil reference is a signed int and its setter does no range check, so negative values
	/// are stored exactly as given.
	/// </summary>
	private int m_STENCILREF;
	/// <summary>
	/// The read and write masks are full 32-bit values and their setters keep every bit.
	/// </summary>
	private uint m_STENCILMASK;
	private uint m_STENCILWRITEMASK;
	private D3DCOLOR m_TEXTUREFACTOR = new D3DCOLOR( (uint)0 ) ;
	/// <summary>
	/// WRAP0 to WRAP7 each hold the per-coordinate wrap bits for one texture coordinate set. Once a
	/// value arrives through a setter, only the low four bits remain.
	/// </summary>
	private uint m_WRAP0;
	private uint m_WRAP1;
	private uint m_WRAP2;
	private uint m_WRAP3;
	private uint m_WRAP4;
	private uint m_WRAP5;
	private uint m_WRAP6;
	private uint m_WRAP7;
	/// <summary>
	/// Clipping and lighting toggles are plain bools with no dependency between them in this class.
	/// </summary>
	private bool m_CLIPPING;
	private bool m_LIGHTING;
	private D3DCOLOR m_AMBIENT = new D3DCOLOR( (uint)0 ) ;
	/// <summary>
	/// The vertex fog mode reuses D3DFOGMODE, the same enum as the table fog mode, but the two are
	/// stored separately.
	/// </summary>
	private DX9PayloadLoader.D3DFOGMODE m_FOGVERTEXMODE;
	private bool m_COLORVERTEX;
	private bool m_LOCALVIEWER;
	private bool m_NORMALIZENORMALS;
	/// <summary>
	/// The four material source fields share one enum, and each is set on its own, with no
	/// validation across them.
	/// </summary>
	private DX9PayloadLoader.D3DMATERIALCOLORSOURCE m_DIFFUSEMATERIALSOURCE;
	private DX9PayloadLoader.D3DMATERIALCOLORSOURCE m_SPECULARMATERIALSOURCE;
	private DX9PayloadLoader.D3DMATERIALCOLORSOURCE m_AMBIENTMATERIALSOURCE;
	private DX9PayloadLoader.D3DMATERIALCOLORSOURCE m_EMISSIVEMATERIALSOURCE;
	private DX9PayloadLoader.D3DVERTEXBLENDFLAGS m_VERTEXBLEND;
	/// <summary>
	/// The clip-plane mask is stored unmasked, so bits above the number of planes a device supports
	/// are kept as well.
	/// </summary>
	private uint m_CLIPPLANEENABLE;
	/// <summary>
	/// POINTSIZE has no clamp, unlike the minimum and maximum point sizes, whose setters raise
	/// negative values to zero.
	/// </summary>
	private float m_POINTSIZE;
	private float m_POINTSIZE_MIN;
	private bool m_POINTSPRITEENABLE;
	private bool m_POINTSCALEENABLE;
	private float m_POINTSCALE_A;
	private float m_POINTSCALE_B;
	private float m_POINTSCALE_C;
	private bool m_MULTISAMPLEANTIALIAS;
	/// <summary>
	/// The multisample mask keeps all 32 bits, and the HexTypeConverter on its property controls
	/// how the grid shows it.
	/// </summary>
	private uint m_MULTISAMPLEMASK;
	private DX9PayloadLoader.D3DPATCHEDGESTYLE m_PATCHEDGESTYLE;
	private DX9PayloadLoader.D3DDEBUGMONITORTOKENS m_DEBUGMONITORTOKEN;
	private float m_POINTSIZE_MAX;
	private bool m_INDEXEDVERTEXBLENDENABLE;
	/// <summary>
	/// Once set through its property, COLORWRITEENABLE holds only its low four bits.
	/// </summary>
	private uint m_COLORWRITEENABLE;
	private float m_TWEENFACTOR;
	/// <summary>
	/// The blend operation applies to colour blending. The alpha-channel operation is kept
	/// separately in m_BLENDOPALPHA.
	/// </summary>
	private DX9PayloadLoader.D3DBLENDOP m_BLENDOP;
	
	/// <summary>
	/// The numeric values are what gets stored for the render state, so they must stay 1 and 3 and
	/// not be renumbered into a contiguous sequence.
	/// </summary>
	public enum POSITIONDEGREETYPE
	{
		/// <summary>
		/// Because LINEAR is 1 rather than 0, a freshly constructed object holds 0 here until it is
		/// populated, and 0 matches neither named member.
		/// </summary>
		D3DDEGREE_LINEAR = 1,
		D3DDEGREE_CUBIC = 3
	} ;
	
	/// <summary>
	/// This field is typed by the nested enum above, not by a loader enum.
	/// </summary>
	private POSITIONDEGREETYPE m_POSITIONDEGREE;
	
	/// <summary>
	/// This is a separate enum from POSITIONDEGREETYPE even though both use D3DDEGREE_LINEAR = 1,
	/// because the two states accept different sets of degrees. Here the values 1 and 2 are what
	/// gets stored.
	/// </summary>
	public enum NORMALDEGREETYPE
	{
		/// <summary>
		/// The values 1 and 2 are written to the render state directly, so adding members would
		/// change what the grid can store.
		/// </summary>
		D3DDEGREE_LINEAR = 1,
		D3DDEGREE_QUADRATIC = 2
	} ;


	/// <summary>
	/// Like m_POSITIONDEGREE, this starts at 0 until loaded, which is not a named member of
	/// NORMALDEGREETYPE.
	/// </summary>
	private NORMALDEGREETYPE m_NORMALDEGREE;
	private bool m_SCISSORTESTENABLE;
	/// <summary>
	/// The slope-scaled and plain depth bias fields are floats with no clamping in their setters,
	/// so negative and positive values are both kept.
	/// </summary>
	private float m_SLOPESCALEDEPTHBIAS;
	private bool m_ANTIALIASEDLINEENABLE;
	/// <summary>
	/// The minimum and maximum tessellation levels are each raised to at least 1 by their setters,
	/// but neither is compared with the other.
	/// </summary>
	private float m_MINTESSELLATIONLEVEL;
	private float m_MAXTESSELLATIONLEVEL;
	/// <summary>
	/// The four adaptive tessellation factors take any float, including negatives and NaN, because
	/// their setters have no checks.
	/// </summary>
	private float m_ADAPTIVETESS_X;
	private float m_ADAPTIVETESS_Y;
	private float m_ADAPTIVETESS_Z;
	private float m_ADAPTIVETESS_W;
	private bool m_ENABLEADAPTIVETESSELLATION;
	/// <summary>
	/// This toggle and the four CCW fields after it are independent. Turning it off does not clear
	/// or reset the CCW operations.
	/// </summary>
	private bool m_TWOSIDEDSTENCILMODE;
	private DX9PayloadLoader.D3DSTENCILOP m_CCW_STENCILFAIL;
	private DX9PayloadLoader.D3DSTENCILOP m_CCW_STENCILZFAIL;
	private DX9PayloadLoader.D3DSTENCILOP m_CCW_STENCILPASS;
	private DX9PayloadLoader.D3DCMPFUNC m_CCW_STENCILFUNC;
	/// <summary>
	/// COLORWRITEENABLE1 to COLORWRITEENABLE3 follow COLORWRITEENABLE and keep only their low four
	/// bits when set through a property.
	/// </summary>
	private uint m_COLORWRITEENABLE1;
	private uint m_COLORWRITEENABLE2;
	private uint m_COLORWRITEENABLE3;
	/// <summary>
	/// Like the other colour fields, this starts as a zero-built D3DCOLOR, so the save path has an
	/// object to write even before any load.
	/// </summary>
	private D3DCOLOR m_BLENDFACTOR = new D3DCOLOR( (uint)0 ) ;
	private bool m_SRGBWRITEENABLE;
	private float m_DEPTHBIAS;
	/// <summary>
	/// WRAP8 to WRAP15 continue the wrap fields for the higher coordinate sets and carry the same
	/// four-bit mask in their setters.
	/// </summary>
	private uint m_WRAP8;
	private uint m_WRAP9;
	private uint m_WRAP10;
	private uint m_WRAP11;
	private uint m_WRAP12;
	private uint m_WRAP13;
	private uint m_WRAP14;
	private uint m_WRAP15;
	/// <summary>
	/// The separate-alpha toggle and its three alpha blend fields are stored independently of the
	/// colour blend fields above.
	/// </summary>
	private bool m_SEPARATEALPHABLENDENABLE;
	private DX9PayloadLoader.D3DBLEND m_SRCBLENDALPHA;
	private DX9PayloadLoader.D3DBLEND m_DESTBLENDALPHA;
	private DX9PayloadLoader.D3DBLENDOP m_BLENDOPALPHA;

	/// <summary>
	/// Gives the localized display name for this group of states.
	/// </summary>
	public string GetComponentName()
	{
		// Returns the localized resource string, so the name shown for this group follows the
		// current UI culture.
		return LocalizationStrings.RenderStates;
	}

	/// <summary>
	/// Fills this object's properties from the loader block's render-state data. The true flag is
	/// passed here and in WriteModifications alike, so reading and writing use the same setting.
	/// </summary>
	public void PopulateFromLoader( DX9PayloadLoader.StateBlockD3D9 loaderBlock )
	{
		// The same true flag and the same RStates member are passed here and in
		// WriteModifications, so loading followed by saving targets the same data.
		State.LoadPropertySet32( this, loaderBlock.RStates, true ) ;
	}

	/// <summary>
	/// Writes the current property values back into the same render-state data they were read from.
	/// Values entered through setters have already been masked or clamped at this point.
	/// </summary>
	public void WriteModifications( DX9PayloadLoader.StateBlockD3D9 loaderBlock )
	{
		// Saving reads through the public getters, so any value stored through a setter carries
		// its mask or clamp into the block.
		State.SavePropertySet32( this, loaderBlock.RStates, true ) ;
	}

	/// <summary>
	/// The Enumeration attribute ties this property to the ZENABLE render-state index. The value is
	/// a buffer type from D3DZBUFFERTYPE rather than a plain on/off flag.
	/// </summary>
	[Category("Z"), Enumeration( (int)DX9_RENDER_STATE.D3DRS_ZENABLE ), Description("Type of Z buffer")]
	public DX9PayloadLoader.D3DZBUFFERTYPE ZENABLE
	{
		get { return m_ZENABLE ; }
		set { m_ZENABLE = value ; }
	}

	[Category("Rasterization"), Enumeration((int)DX9_RENDER_STATE.D3DRS_FILLMODE ), Description("Which triangle pixels are drawn")]
	public DX9PayloadLoader.D3DFILLMODE FILLMODE
	{
		get { return m_FILLMODE ;}
		set { m_FILLMODE = value ;}
	}

	[Category("Rasterization"), Enumeration((int)DX9_RENDER_STATE.D3DRS_SHADEMODE ), Description("How triangle colors are interpolated")]
	public DX9PayloadLoader.D3DSHADEMODE SHADEMODE
	{
		get { return m_SHADEMODE ;}
		set { m_SHADEMODE = value ;}
	}

	/// <summary>
	/// Z writes are controlled separately from the Z test. This flag and ZENABLE can be set in any
	/// combination.
	/// </summary>
	[Category("Z"), Enumeration((int)DX9_RENDER_STATE.D3DRS_ZWRITEENABLE ), Description("TRUE to enable z writes")]
	public bool ZWRITEENABLE
	{
		get { return m_ZWRITEENABLE ;}
		set { m_ZWRITEENABLE = value ;}
	}

	[Category("Alpha"), Enumeration((int)DX9_RENDER_STATE.D3DRS_ALPHATESTENABLE ), Description("TRUE to enable alpha tests")]
	public bool ALPHATESTENABLE
	{
		get { return m_ALPHATESTENABLE ;}
		set { m_ALPHATESTENABLE = value ;}
	}

	[Category("Rasterization"), Enumeration((int)DX9_RENDER_STATE.D3DRS_LASTPIXEL ), Description("TRUE for last-pixel on lines")]
	public bool LASTPIXEL
	{
		get { return m_LASTPIXEL ;}
		set { m_LASTPIXEL = value ;}
	}

	/// <summary>
	/// Both blend factors only take effect when ALPHABLENDENABLE is set, but the setters do not
	/// check that flag.
	/// </summary>
	[Category("Alpha"), Enumeration((int)DX9_RENDER_STATE.D3DRS_SRCBLEND ), Description("Source blend factor")]
	public DX9PayloadLoader.D3DBLEND SRCBLEND
	{
		get { return m_SRCBLEND ;}
		set { m_SRCBLEND = value ;}
	}

	[Category("Alpha"), Enumeration((int)DX9_RENDER_STATE.D3DRS_DESTBLEND ), Description("Destination blend factor")]
	public DX9PayloadLoader.D3DBLEND DESTBLEND
	{
		get { return m_DESTBLEND ;}
		set { m_DESTBLEND = value ;}
	}

	[Category("Rasterization"), Enumeration((int)DX9_RENDER_STATE.D3DRS_CULLMODE ), Description("Winding order of triangles that will not be drawn")]
	public DX9PayloadLoader.D3DCULL CULLMODE
	{
		get { return m_CULLMODE ;}
		set { m_CULLMODE = value ;}
	}

	[Category("Z"), Enumeration((int)DX9_RENDER_STATE.D3DRS_ZFUNC ), Description("Z comparison function")]
	public DX9PayloadLoader.D3DCMPFUNC ZFUNC
	{
		get { return m_ZFUNC ;}
		set { m_ZFUNC = value ;}
	}

	/// <summary>
	/// No clamp is needed in the setter, because the byte type already keeps values within 0 to
	/// 255.
	/// </summary>
	[Category("Alpha"), Enumeration((int)DX9_RENDER_STATE.D3DRS_ALPHAREF ), Description("Alpha comparison reference value")]
	public byte ALPHAREF
	{
		get { return m_ALPHAREF ;}
		set { m_ALPHAREF = value ;}
	}

	[Category("Alpha"), Enumeration((int)DX9_RENDER_STATE.D3DRS_ALPHAFUNC ), Description("Alpha comparison function")]
	public DX9PayloadLoader.D3DCMPFUNC ALPHAFUNC
	{
		get { return m_ALPHAFUNC ;}
		set { m_ALPHAFUNC = value ;}
	}

	[Category("Rasterization"), Enumeration((int)DX9_RENDER_STATE.D3DRS_DITHERENABLE ), Description("TRUE to enable dithering")]
	public bool DITHERENABLE
	{
		get { return m_DITHERENABLE ;}
		set { m_DITHERENABLE = value ;}
	}

	[Category("Alpha"), Enumeration((int)DX9_RENDER_STATE.D3DRS_ALPHABLENDENABLE ), Description("TRUE to enable alpha blending")]
	public bool ALPHABLENDENABLE
	{
		get { return m_ALPHABLENDENABLE ;}
		set { m_ALPHABLENDENABLE = value ;}
	}

	[Category("Fog"), Enumeration((int)DX9_RENDER_STATE.D3DRS_FOGENABLE ), Description("TRUE to enable fog blending")]
	public bool FOGENABLE
	{
		get { return m_FOGENABLE ;}
		set { m_FOGENABLE = value ;}
	}

	[Category("Rasterization"), Enumeration((int)DX9_RENDER_STATE.D3DRS_SPECULARENABLE ), Description("TRUE to enable specular")]
	public bool SPECULARENABLE
	{
		get { return m_SPECULARENABLE ;}
		set { m_SPECULARENABLE = value ;}
	}

	/// <summary>
	/// The setter replaces the colour object as a whole and does not validate the value it
	/// receives.
	/// </summary>
	[Category("Fog"), Enumeration((int)DX9_RENDER_STATE.D3DRS_FOGCOLOR ), Description("Color used for pixel and vertex fog")]
	public D3DCOLOR FOGCOLOR
	{
		get { return m_FOGCOLOR ;}
		set { m_FOGCOLOR = value ;}
	}

	[Category("Fog"), Enumeration((int)DX9_RENDER_STATE.D3DRS_FOGTABLEMODE ), Description("The formula to be used for pixel fog")]
	public DX9PayloadLoader.D3DFOGMODE FOGTABLEMODE
	{
		get { return m_FOGTABLEMODE ;}
		set { m_FOGTABLEMODE = value ;}
	}

	/// <summary>
	/// FOGSTART and FOGEND can be set in any order and to any float. Nothing here requires start to
	/// be less than end.
	/// </summary>
	[Category("Fog"), Enumeration((int)DX9_RENDER_STATE.D3DRS_FOGSTART ), Description("Fog start")]
	public float FOGSTART
	{
		get { return m_FOGSTART ;}
		set { m_FOGSTART = value ;}
	}

	[Category("Fog"), Enumeration((int)DX9_RENDER_STATE.D3DRS_FOGEND ), Description("Fog end")]
	public float FOGEND
	{
		get { return m_FOGEND ;}
		set { m_FOGEND = value ;}
	}

	[Category("Fog"), Enumeration((int)DX9_RENDER_STATE.D3DRS_FOGDENSITY ), Description("Fog density")]
	public float FOGDENSITY
	{
		get { return m_FOGDENSITY ;}
		// Clamps the density to the range 0 to 1. For example, -0.5 becomes 0.0, 1.5 becomes 1.0,
		// and 0.25 is kept. A NaN fails both comparisons and is stored unchanged.
		set 
		{
			if ( value < 0.0f )
			{
				m_FOGDENSITY = 0.0f ;
			}
			else if ( value >1.0f)
			{
				m_FOGDENSITY = 1.0f ;
			}
			else
			{
				m_FOGDENSITY = value ;
			}
		}
	}

	/// <summary>
	/// RANGEFOGENABLE is a separate flag stored alongside FOGVERTEXMODE. Its setter does not check
	/// or change the vertex fog mode.
	/// </summary>
	[Category("Fog"), Enumeration((int)DX9_RENDER_STATE.D3DRS_RANGEFOGENABLE ), Description("Enables range-based fog")]
	public bool RANGEFOGENABLE
	{
		get { return m_RANGEFOGENABLE ;}
		set { m_RANGEFOGENABLE = value ;}
	}

	[Category("Stencil"), Enumeration((int)DX9_RENDER_STATE.D3DRS_STENCILENABLE ), Description("Enables stenciling")]
	public bool STENCILENABLE
	{
		get { return m_STENCILENABLE ;}
		set { m_STENCILENABLE = value ;}
	}

	[Category("Stencil"), Enumeration((int)DX9_RENDER_STATE.D3DRS_STENCILFAIL ), Description("Operation to do if stencil test fails")]
	public DX9PayloadLoader.D3DSTENCILOP STENCILFAIL
	{
		get { return m_STENCILFAIL ;}
		set { m_STENCILFAIL = value ;}
	}

	[Category("Stencil"), Enumeration((int)DX9_RENDER_STATE.D3DRS_STENCILZFAIL ), Description("Operation to do if stencil test passes and Z test fails") ]
	public DX9PayloadLoader.D3DSTENCILOP STENCILZFAIL
	{
		get { return m_STENCILZFAIL ;}
		set { m_STENCILZFAIL = value ;}
	}

	[Category("Stencil"), Enumeration((int)DX9_RENDER_STATE.D3DRS_STENCILPASS ), Description("Operation to do if both stencil and Z tests pass") ]
	public DX9PayloadLoader.D3DSTENCILOP STENCILPASS
	{
		get { return m_STENCILPASS ;}
		set { m_STENCILPASS = value ;}
	}

	/// <summary>
	/// The description's formula combines STENCILREF and STENCILMASK. This property holds only the
	/// comparison function.
	/// </summary>
	[Category("Stencil"), Enumeration((int)DX9_RENDER_STATE.D3DRS_STENCILFUNC ), Description("Stencil Test passes if ((ref & mask) stencilfn (stencil & mask)) is true") ]
	public DX9PayloadLoader.D3DCMPFUNC STENCILFUNC
	{
		get { return m_STENCILFUNC ;}
		set { m_STENCILFUNC = value ;}
	}

	/// <summary>
	/// Stored as a signed int. For example, -1 is kept as -1, and nothing limits it to the bits in
	/// STENCILMASK.
	/// </summary>
	[Category("Stencil"), Enumeration((int)DX9_RENDER_STATE.D3DRS_STENCILREF ), Description("Reference value used in stencil test")]
	public int STENCILREF
	{
		get { return m_STENCILREF ;}
		set { m_STENCILREF = value ;}
	}

	/// <summary>
	/// The HexTypeConverter attribute controls how the grid converts this mask to and from text.
	/// The setter itself keeps all 32 bits.
	/// </summary>
	[Category("Stencil"), Enumeration((int)DX9_RENDER_STATE.D3DRS_STENCILMASK ), TypeConverter(typeof(HexTypeConverter)), Description("Mask value used in stencil test")]
	public uint STENCILMASK
	{
		get { return m_STENCILMASK ;}
		set { m_STENCILMASK = value ;}
	}

	[Category("Stencil"), Enumeration((int)DX9_RENDER_STATE.D3DRS_STENCILWRITEMASK ), TypeConverter(typeof(HexTypeConverter)), Description("Write mask applied to values written to stencil buffer")]
	public uint STENCILWRITEMASK
	{
		get { return m_STENCILWRITEMASK ;}
		set { m_STENCILWRITEMASK = value ;}
	}

	/// <summary>
	/// The texture factor is a colour with no setter validation. Its default is the zero-built
	/// D3DCOLOR.
	/// </summary>
	[Category("Texture"), Enumeration((int)DX9_RENDER_STATE.D3DRS_TEXTUREFACTOR ), Description("Color used for multi-texture blend")]
	public D3DCOLOR TEXTUREFACTOR
	{
		get { return m_TEXTUREFACTOR ;}
		set { m_TEXTUREFACTOR = value ;}
	}

	[Category("Texture"), Enumeration((int)DX9_RENDER_STATE.D3DRS_WRAP0 ), Description("Wrap mode for 1st texture coordinate set")]
	public uint WRAP0
	{
		get { return m_WRAP0 ;}
		// Only the low four bits are kept, one for each texture coordinate. For example, 0x1F
		// becomes 0xF and 0x12 becomes 0x2. WRAP1 to WRAP15 apply the same mask.
		set { m_WRAP0 = value & 0xF ;}
	}

	[Category("Texture"), Enumeration((int)DX9_RENDER_STATE.D3DRS_WRAP1 ), Description("Wrap mode for 2nd texture coordinate set")]
	public uint WRAP1
	{
		get { return m_WRAP1 ;}
		set { m_WRAP1 = value & 0xF ;}
	}

	[Category("Texture"), Enumeration((int)DX9_RENDER_STATE.D3DRS_WRAP2 ), Description("Wrap mode for 3rd texture coordinate set")]
	public uint WRAP2
	{
		get { return m_WRAP2 ;}
		set { m_WRAP2 = value & 0xF ;}
	}

	[Category("Texture"), Enumeration((int)DX9_RENDER_STATE.D3DRS_WRAP3 ), Description("Wrap mode for 4th texture coordinate set")]
	public uint WRAP3
	{
		get { return m_WRAP3 ;}
		set { m_WRAP3 = value & 0xF ;}
	}

	[Category("Texture"), Enumeration((int)DX9_RENDER_STATE.D3DRS_WRAP4 ), Description("Wrap mode for 5th texture coordinate set")]
	public uint WRAP4
	{
		get { return m_WRAP4 ;}
		set { m_WRAP4 = value & 0xF ;}
	}

	[Category("Texture"), Enumeration((int)DX9_RENDER_STATE.D3DRS_WRAP5 ), Description("Wrap mode for 6th texture coordinate set")]
	public uint WRAP5
	{
		get { return m_WRAP5 ;}
		set { m_WRAP5 = value & 0xF ;}
	}

	[Category("Texture"), Enumeration((int)DX9_RENDER_STATE.D3DRS_WRAP6 ), Description("Wrap mode for 7th texture coordinate set")]
	public uint WRAP6
	{
		get { return m_WRAP6 ;}
		set { m_WRAP6 = value & 0xF ;}
	}

	[Category("Texture"), Enumeration((int)DX9_RENDER_STATE.D3DRS_WRAP7 ), Description("Wrap mode for 8th texture coordinate set")]
	public uint WRAP7
	{
		get { return m_WRAP7 ;}
		set { m_WRAP7 = value & 0xF ;}
	}

	[Category("Rasterization"), Enumeration((int)DX9_RENDER_STATE.D3DRS_CLIPPING ), Description("Enable primitive clipping by Direct3D")]
	public bool CLIPPING
	{
		get { return m_CLIPPING ;}
		set { m_CLIPPING = value ;}
	}

	/// <summary>
	/// LIGHTING and the lighting-related states that follow are independent properties, and none of
	/// them checks this flag.
	/// </summary>
	[Category("Lighting"), Enumeration((int)DX9_RENDER_STATE.D3DRS_LIGHTING ), Description("Enable Direct3D lighting")]
	public bool LIGHTING
	{
		get { return m_LIGHTING ;}
		set { m_LIGHTING = value ;}
	}

	/// <summary>
	/// AMBIENT is replaced as a whole object and starts as the zero-built D3DCOLOR.
	/// </summary>
	[Category("Lighting"), Enumeration((int)DX9_RENDER_STATE.D3DRS_AMBIENT ), Description("Ambient light color")]
	public D3DCOLOR AMBIENT
	{
		get { return m_AMBIENT ;}
		set { m_AMBIENT = value ;}
	}

	[Category("Fog"), Enumeration((int)DX9_RENDER_STATE.D3DRS_FOGVERTEXMODE ), Description("The formula to be used for vertex fog")]
	public DX9PayloadLoader.D3DFOGMODE FOGVERTEXMODE
	{
		get { return m_FOGVERTEXMODE ;}
		set { m_FOGVERTEXMODE = value ;}
	}

	[Category("Lighting"), Enumeration((int)DX9_RENDER_STATE.D3DRS_COLORVERTEX ), Description("Enable per-vertex color")]
	public bool COLORVERTEX
	{
		get { return m_COLORVERTEX ;}
		set { m_COLORVERTEX = value ;}
	}

	[Category("Lighting"), Enumeration((int)DX9_RENDER_STATE.D3DRS_LOCALVIEWER ), Description("Enable camera-relative specular highlights")]
	public bool LOCALVIEWER
	{
		get { return m_LOCALVIEWER ;}
		set { m_LOCALVIEWER = value ;}
	}

	[Category("Lighting"), Enumeration((int)DX9_RENDER_STATE.D3DRS_NORMALIZENORMALS ), Description("Enable automatic normalization of vertex normals after the camera-space transform")]
	public bool NORMALIZENORMALS
	{
		get { return m_NORMALIZENORMALS ;}
		set { m_NORMALIZENORMALS = value ;}
	}

	/// <summary>
	/// All four material source properties accept any D3DMATERIALCOLORSOURCE value, and none
	/// depends on COLORVERTEX.
	/// </summary>
	[Category("Lighting"), Enumeration((int)DX9_RENDER_STATE.D3DRS_DIFFUSEMATERIALSOURCE ), Description("Diffuse color source for lighting calculations")]
	public DX9PayloadLoader.D3DMATERIALCOLORSOURCE DIFFUSEMATERIALSOURCE
	{
		get { return m_DIFFUSEMATERIALSOURCE ;}
		set { m_DIFFUSEMATERIALSOURCE = value ;}
	}

	[Category("Lighting"), Enumeration((int)DX9_RENDER_STATE.D3DRS_SPECULARMATERIALSOURCE ), Description("Specular color source for lighting calculations")]
	public DX9PayloadLoader.D3DMATERIALCOLORSOURCE SPECULARMATERIALSOURCE
	{
		get { return m_SPECULARMATERIALSOURCE ;}
		set { m_SPECULARMATERIALSOURCE = value ;}
	}

	[Category("Lighting"), Enumeration((int)DX9_RENDER_STATE.D3DRS_AMBIENTMATERIALSOURCE ), Description("Ambient color source for lighting calculations")]
	public DX9PayloadLoader.D3DMATERIALCOLORSOURCE AMBIENTMATERIALSOURCE
	{
		get { return m_AMBIENTMATERIALSOURCE ;}
		set { m_AMBIENTMATERIALSOURCE = value ;}
	}

	[Category("Lighting"), Enumeration((int)DX9_RENDER_STATE.D3DRS_EMISSIVEMATERIALSOURCE ), Description("Emissive color source for lighting calculations")]
	public DX9PayloadLoader.D3DMATERIALCOLORSOURCE EMISSIVEMATERIALSOURCE
	{
		get { return m_EMISSIVEMATERIALSOURCE ;}
		set { m_EMISSIVEMATERIALSOURCE = value ;}
	}

	/// <summary>
	/// VERTEXBLEND is stored as the loader enum. Its setter does not check
	/// INDEXEDVERTEXBLENDENABLE.
	/// </summary>
	[Category("Transform"), Enumeration((int)DX9_RENDER_STATE.D3DRS_VERTEXBLEND ), Description("Number of matrices to use to perform geometry blending, if any")]
	public DX9PayloadLoader.D3DVERTEXBLENDFLAGS VERTEXBLEND 
	{
		get { return m_VERTEXBLEND ;}
		set { m_VERTEXBLEND = value ;}
	}

	/// <summary>
	/// No mask is applied, so the whole 32-bit value is kept. For example, 0x80000001 stays
	/// 0x80000001, even though the description ties each bit to one plane index.
	/// </summary>
	[Category("Transform"), Enumeration((int)DX9_RENDER_STATE.D3DRS_CLIPPLANEENABLE ), Description("Enables or disables user-defined clipping planes. Valid values are any DWORD in which the status of each bit (set or not set) toggles the activation state of a corresponding user-defined clipping plane. The least significant bit (bit 0) controls the first clipping plane at index 0, and subsequent bits control the activation of clipping planes at higher indexes. If a bit is set, the system applies the appropriate clipping plane during scene rendering." )]
	public uint CLIPPLANEENABLE 
	{
		get { return m_CLIPPLANEENABLE ;}
		set { m_CLIPPLANEENABLE = value ;}
	}

	/// <summary>
	/// The setter stores the value without clamping it, so the base point size can fall outside the
	/// range set by POINTSIZE_MIN and POINTSIZE_MAX.
	/// </summary>
	[Category("Particles"), Enumeration((int)DX9_RENDER_STATE.D3DRS_POINTSIZE ), Description("Size to use for point size computation in cases where point size is not specified for each vertex")]
	public float POINTSIZE
	{
		get { return m_POINTSIZE ;}
		set { m_POINTSIZE = value ;}
	}

	[Category("Particles"), Enumeration((int)DX9_RENDER_STATE.D3DRS_POINTSIZE_MIN ), Description("Minimum size of point primitives. Point primitives are clamped to this size during rendering. Setting this to values smaller than 1.0 results in points dropping out when the point does not cover a pixel center and antialiasing is disabled or being rendered with reduced intensity when antialiasing is enabled.")]
	public float POINTSIZE_MIN
	{
		get { return m_POINTSIZE_MIN ;}
		// Negative sizes become 0. For example, -2.0 is stored as 0.0. Math.Max passes a NaN
		// through, so NaN is stored as NaN.
		set { m_POINTSIZE_MIN = Math.Max(0.0f,value) ;}
	}

	[Category("Particles"), Enumeration((int)DX9_RENDER_STATE.D3DRS_POINTSPRITEENABLE ), Description("When TRUE, texture coordinates of point primitives are set so that full textures are mapped on each point. When FALSE, the vertex texture coordinates are used for the entire point.")]
	public bool POINTSPRITEENABLE
	{
		get {return m_POINTSPRITEENABLE ;}
		set { m_POINTSPRITEENABLE = value ;}
	}

	[Category("Particles"), Enumeration((int)DX9_RENDER_STATE.D3DRS_POINTSCALEENABLE ), Description("Controls computation of size for point primitives. When TRUE, the point size is interpreted as a camera space value and is scaled by the distance function and the frustum to viewport y-axis scaling to compute the final screen-space point size. When FALSE, the point size is interpreted as screen space and used directly.")]
	public bool POINTSCALEENABLE
	{
		get { return m_POINTSCALEENABLE ;}
		set { m_POINTSCALEENABLE = value ;}
	}

	/// <summary>
	/// The three point-scale coefficients accept any float, and their setters do not check
	/// POINTSCALEENABLE.
	/// </summary>
	[Category("Particles"), Enumeration((int)DX9_RENDER_STATE.D3DRS_POINTSCALE_A ), Description("Controls distance-based size attenuation for point primitives")]
	public float POINTSCALE_A
	{
		get { return m_POINTSCALE_A ;}
		set { m_POINTSCALE_A = value ;}
	}

	[Category("Particles"), Enumeration((int)DX9_RENDER_STATE.D3DRS_POINTSCALE_B ), Description("Controls distance-based size attenuation for point primitives")]
	public float POINTSCALE_B
	{
		get { return m_POINTSCALE_B ;}
		set { m_POINTSCALE_B = value ;}
	}

	[Category("Particles"), Enumeration((int)DX9_RENDER_STATE.D3DRS_POINTSCALE_C ), Description("Controls distance-based size attenuation for point primitives")]
	public float POINTSCALE_C
	{
		get { return m_POINTSCALE_C ;}
		set { m_POINTSCALE_C = value ;}
	}

	[Category("Render Target"), Enumeration((int)DX9_RENDER_STATE.D3DRS_MULTISAMPLEANTIALIAS ), Description("Value that determines how individual samples are computed when using a multisample render-target buffer. When set to TRUE, the multiple samples are computed so that full-scene antialiasing is performed by sampling at different sample positions for each multiple sample. When set to FALSE, the multiple samples are all written with the same sample value, sampled at the pixel center, which allows non-antialiased rendering to a multisample buffer. This render state has no effect when rendering to a single sample buffer.")]
	public bool MULTISAMPLEANTIALIAS
	{
		get { return m_MULTISAMPLEANTIALIAS ;}
		set { m_MULTISAMPLEANTIALIAS = value ;}
	}

	/// <summary>
	/// The description links each bit to one sample. The setter keeps all 32 bits however many
	/// samples a render target has.
	/// </summary>
	[Category("Render Target"), Enumeration((int)DX9_RENDER_STATE.D3DRS_MULTISAMPLEMASK ), TypeConverter(typeof(HexTypeConverter)), Description("Each bit in this mask, starting at the least significant bit (LSB), controls modification of one of the samples in a multisample render target. Thus, for an 8-sample render target, the low byte contains the eight write enables for each of the eight samples. This render state has no effect when rendering to a single sample buffer.")]
	public uint MULTISAMPLEMASK
	{
		get { return m_MULTISAMPLEMASK ;}
		set { m_MULTISAMPLEMASK = value ;}
	}

	/// <summary>
	/// PATCHEDGESTYLE is stored as the loader's D3DPATCHEDGESTYLE enum, and its setter does not
	/// check it against the tessellation levels.
	/// </summary>
	[Category("Tessellation"), Enumeration((int)DX9_RENDER_STATE.D3DRS_PATCHEDGESTYLE ), Description("Sets whether patch edges will use float style tessellation")]
	public DX9PayloadLoader.D3DPATCHEDGESTYLE PATCHEDGESTYLE
	{
		get { return m_PATCHEDGESTYLE ;}
		set { m_PATCHEDGESTYLE = value ;}
	}

	/// <summary>
	/// Browsable(false) keeps this state out of the grid. It still has a field and an Enumeration
	/// index like the others.
	/// </summary>
	[Browsable(false), Category("Debug"), Enumeration((int)DX9_RENDER_STATE.D3DRS_DEBUGMONITORTOKEN ), Description("Set only for debugging the monitor")]
	public DX9PayloadLoader.D3DDEBUGMONITORTOKENS DEBUGMONITORTOKEN
	{
		get { return m_DEBUGMONITORTOKEN ;}
		set { m_DEBUGMONITORTOKEN = value ;}
	}

	/// <summary>
	/// Each point-size limit is clamped only against zero. For example, a minimum of 8 and a
	/// maximum of 2 are both kept as given.
	/// </summary>
	[Category("Particles"), Enumeration((int)DX9_RENDER_STATE.D3DRS_POINTSIZE_MAX ), Description("Maximum size to which point sprites will be clamped")]
	public float POINTSIZE_MAX
	{
		get { return m_POINTSIZE_MAX ;}
		// Clamped the same way as POINTSIZE_MIN, but the two setters are independent, so nothing
		// here keeps the maximum at or above the minimum.
		set { m_POINTSIZE_MAX = Math.Max(0.0f,value) ;}
	}

	[Category("Transform"), Enumeration((int)DX9_RENDER_STATE.D3DRS_INDEXEDVERTEXBLENDENABLE ), Description("Enables or disables indexed vertex blending")]
	public bool INDEXEDVERTEXBLENDENABLE 
	{
		get { return m_INDEXEDVERTEXBLENDENABLE ;}
		set { m_INDEXEDVERTEXBLENDENABLE = value ;}
	}

	/// <summary>
	/// The HexTypeConverter controls how the grid shows and parses this mask. The setter drops
	/// everything above the low four bits.
	/// </summary>
	[Category("Render Target"), Enumeration((int)DX9_RENDER_STATE.D3DRS_COLORWRITEENABLE ), TypeConverter(typeof(HexTypeConverter)), Description("Value that enables a per-channel write for the render-target color buffer. A set bit results in the color channel being updated during 3D rendering. A clear bit results in the color channel being unaffected.")]
	public uint COLORWRITEENABLE
	{
		get { return m_COLORWRITEENABLE ;}
		// Keeps only the four channel-enable bits. For example, 0xFF becomes 0x0F and 0x13 becomes
		// 0x03. COLORWRITEENABLE1 to COLORWRITEENABLE3 are masked the same way.
		set { m_COLORWRITEENABLE = value & 0x0F ;}
	}

	/// <summary>
	/// The tween factor accepts any float, because its setter does not clamp it.
	/// </summary>
	[Category("Transform"), Enumeration((int)DX9_RENDER_STATE.D3DRS_TWEENFACTOR ), Description("Value that controls the tween factor")]
	public float TWEENFACTOR
	{
		get { return m_TWEENFACTOR ;}
		set { m_TWEENFACTOR = value ;}
	}

	/// <summary>
	/// BLENDOP is one operation for the colour channels. The alpha channel's operation is the
	/// separate BLENDOPALPHA property.
	/// </summary>
	[Category("Alpha"), Enumeration((int)DX9_RENDER_STATE.D3DRS_BLENDOP ), Description("Value used to select the arithmetic operation applied when the alpha blending render state, D3DRS_ALPHABLENDENABLE, is set to TRUE.")]
	public DX9PayloadLoader.D3DBLENDOP BLENDOP
	{
		get { return m_BLENDOP ;}
		set { m_BLENDOP = value ;}
	}

	/// <summary>
	/// The property type is the nested POSITIONDEGREETYPE, so the grid offers only linear and cubic
	/// here.
	/// </summary>
	[Category("Tessellation"), Enumeration((int)DX9_RENDER_STATE.D3DRS_POSITIONDEGREE ), Description("N-patch position interpolation degree")]
	public POSITIONDEGREETYPE POSITIONDEGREE
	{
		get { return m_POSITIONDEGREE ;}
		set { m_POSITIONDEGREE = value ;}
	}

	/// <summary>
	/// The property type is the nested NORMALDEGREETYPE, so the grid offers only linear and
	/// quadratic here.
	/// </summary>
	[Category("Tessellation"), Enumeration((int)DX9_RENDER_STATE.D3DRS_NORMALDEGREE ), Description("N-patch normal interpolation degree")]
	public NORMALDEGREETYPE NORMALDEGREE
	{
		get { return m_NORMALDEGREE ;}
		set { m_NORMALDEGREE = value ;}
	}

	[Category("Rasterization"), Enumeration((int)DX9_RENDER_STATE.D3DRS_SCISSORTESTENABLE ), Description("Enable scissor testing")]
	public bool SCISSORTESTENABLE
	{
		get { return m_SCISSORTESTENABLE ;}
		set { m_SCISSORTESTENABLE = value ;}
	}

	/// <summary>
	/// The setter applies no range check to the slope-scaled bias, and DEPTHBIAS is a separate,
	/// independent float.
	/// </summary>
	[Category("Rasterization"), Enumeration((int)DX9_RENDER_STATE.D3DRS_SLOPESCALEDEPTHBIAS ), Description("Used to determine how much bias can be applied to co-planar primitives to reduce z-fighting")]
	public float SLOPESCALEDEPTHBIAS
	{
		get { return m_SLOPESCALEDEPTHBIAS ;}
		set { m_SLOPESCALEDEPTHBIAS = value ;}
	}

	[Category("Render Target"), Enumeration((int)DX9_RENDER_STATE.D3DRS_ANTIALIASEDLINEENABLE ), Description("Enable line antialiasing")]
	public bool ANTIALIASEDLINEENABLE 
	{
		get { return m_ANTIALIASEDLINEENABLE ;}
		set { m_ANTIALIASEDLINEENABLE = value ;}
	}

	/// <summary>
	/// The setter below applies a lower bound only. Large values such as 1000 are stored as given.
	/// </summary>
	[Category("Tessellation"), Enumeration((int)DX9_RENDER_STATE.D3DRS_MINTESSELLATIONLEVEL ), Description("Minimum tessellation level")]
	public float MINTESSELLATIONLEVEL
	{
		get { return m_MINTESSELLATIONLEVEL ;}
		// Levels below 1 are raised to 1. For example, 0.5 becomes 1.0. A NaN is kept, since
		// Math.Max returns NaN. The minimum and maximum levels are clamped separately and are not
		// compared with each other.
		set { m_MINTESSELLATIONLEVEL = Math.Max(1.0f ,value )  ;}
	}

	[Category("Tessellation"), Enumeration((int)DX9_RENDER_STATE.D3DRS_MAXTESSELLATIONLEVEL ), Description("Maximum tessellation level")]
	public float MAXTESSELLATIONLEVEL
	{
		get { return m_MAXTESSELLATIONLEVEL ;}
		// Uses the same lower bound of 1 as MINTESSELLATIONLEVEL. For example, 0 becomes 1.0.
		set { m_MAXTESSELLATIONLEVEL = Math.Max(1.0f, value) ;}
	}

	/// <summary>
	/// The four adaptive tessellation factors are separate properties with no clamping.
	/// ENABLEADAPTIVETESSELLATION does not gate them here.
	/// </summary>
	[Category("Tessellation"), Enumeration((int)DX9_RENDER_STATE.D3DRS_ADAPTIVETESS_X ), Description("Amount to adaptively tessellate, in the x direction")]
	public float ADAPTIVETESS_X
	{
		get { return m_ADAPTIVETESS_X ;}
		set { m_ADAPTIVETESS_X = value ;}
	}

	[Category("Tessellation"), Enumeration((int)DX9_RENDER_STATE.D3DRS_ADAPTIVETESS_Y ), Description("Amount to adaptively tessellate, in the y direction")]
	public float ADAPTIVETESS_Y
	{
		get { return m_ADAPTIVETESS_Y ;}
		set { m_ADAPTIVETESS_Y = value ;}
	}

	[Category("Tessellation"), Enumeration((int)DX9_RENDER_STATE.D3DRS_ADAPTIVETESS_Z ), Description("Amount to adaptively tessellate, in the z direction")]
	public float ADAPTIVETESS_Z
	{
		get { return m_ADAPTIVETESS_Z ;}
		set { m_ADAPTIVETESS_Z = value ;}
	}

	[Category("Tessellation"), Enumeration((int)DX9_RENDER_STATE.D3DRS_ADAPTIVETESS_W ), Description("Amount to adaptively tessellate, in the w direction")]
	public float ADAPTIVETESS_W
	{
		get { return m_ADAPTIVETESS_W ;}
		set { m_ADAPTIVETESS_W = value ;}
	}

	[Category("Tessellation"), Enumeration((int)DX9_RENDER_STATE.D3DRS_ENABLEADAPTIVETESSELLATION ), Description("Enable adaptive tessellation")]
	public bool ENABLEADAPTIVETESSELLATION
	{
		get { return m_ENABLEADAPTIVETESSELLATION ;}
		set { m_ENABLEADAPTIVETESSELLATION = value ;}
	}

	/// <summary>
	/// TWOSIDEDSTENCILMODE is a plain flag. The CCW operations keep their stored values whatever it
	/// is set to.
	/// </summary>
	[Category("Stencil"), Enumeration((int)DX9_RENDER_STATE.D3DRS_TWOSIDEDSTENCILMODE ), Description("Enable two-sided stenciling")]
	public bool TWOSIDEDSTENCILMODE 
	{
		get { return m_TWOSIDEDSTENCILMODE ;}
		set { m_TWOSIDEDSTENCILMODE = value ;}
	}

	/// <summary>
	/// CCW_STENCILFAIL uses the same D3DSTENCILOP enum as STENCILFAIL but is stored in its own
	/// field, so changing one never changes the other.
	/// </summary>
	[Category("Stencil"), Enumeration((int)DX9_RENDER_STATE.D3DRS_CCW_STENCILFAIL ), Description("Operation to do if CCW stencil test fails")]
	public DX9PayloadLoader.D3DSTENCILOP CCW_STENCILFAIL
	{
		get { return m_CCW_STENCILFAIL ;}
		set { m_CCW_STENCILFAIL = value ;}
	}

	[Category("Stencil"), Enumeration((int)DX9_RENDER_STATE.D3DRS_CCW_STENCILZFAIL ), Description("Operation to do if CCW stencil test passes and Z test fails")]
	public DX9PayloadLoader.D3DSTENCILOP CCW_STENCILZFAIL
	{
		get { return m_CCW_STENCILZFAIL ;}
		set { m_CCW_STENCILZFAIL = value ;}
	}

	[Category("Stencil"), Enumeration((int)DX9_RENDER_STATE.D3DRS_CCW_STENCILPASS ), Description("Operation to do if both CCW stencil and Z tests pass")]
	public DX9PayloadLoader.D3DSTENCILOP CCW_STENCILPASS
	{
		get { return m_CCW_STENCILPASS ;}
		set { m_CCW_STENCILPASS= value ;}
	}

	/// <summary>
	/// This holds only the CCW comparison function. The reference and masks in its formula are the
	/// shared STENCILREF and STENCILMASK values.
	/// </summary>
	[Category("Stencil"), Enumeration((int)DX9_RENDER_STATE.D3DRS_CCW_STENCILFUNC ), Description("CCW Stencil Test passes if ((ref & mask) stencilfn (stencil & mask)) is true")]
	public DX9PayloadLoader.D3DCMPFUNC CCW_STENCILFUNC
	{
		get { return m_CCW_STENCILFUNC ;}
		set { m_CCW_STENCILFUNC = value ;}
	}

	/// <summary>
	/// Shares the four-bit mask of COLORWRITEENABLE. For example, 0x1F is stored as 0x0F.
	/// </summary>
	[Category("Render Target"), Enumeration((int)DX9_RENDER_STATE.D3DRS_COLORWRITEENABLE1 ), TypeConverter(typeof(HexTypeConverter)), Description("Additional ColorWriteEnable values for the devices")]
	public uint COLORWRITEENABLE1
	{
		get { return m_COLORWRITEENABLE1 ;}
		set { m_COLORWRITEENABLE1 = value & 0x0F ;}
	}

	[Category("Render Target"), Enumeration((int)DX9_RENDER_STATE.D3DRS_COLORWRITEENABLE2 ), TypeConverter(typeof(HexTypeConverter)), Description("Additional ColorWriteEnable values for the devices")]
	public uint COLORWRITEENABLE2
	{
		get { return m_COLORWRITEENABLE2 ;}
		set { m_COLORWRITEENABLE2 = value & 0x0F ;}
	}

	[Category("Render Target"), Enumeration((int)DX9_RENDER_STATE.D3DRS_COLORWRITEENABLE3 ), TypeConverter(typeof(HexTypeConverter)), Description("Additional ColorWriteEnable values for the devices")]
	public uint COLORWRITEENABLE3
	{
		get { return m_COLORWRITEENABLE3 ;}
		set { m_COLORWRITEENABLE3 = value & 0x0F ;}
	}

	/// <summary>
	/// BLENDFACTOR is a zero-built colour until loaded, and the setter replaces it without checking
	/// the blend factors that use it.
	/// </summary>
	[Category("Alpha"), Enumeration((int)DX9_RENDER_STATE.D3DRS_BLENDFACTOR ), Description("Color used for a constant blend-factor during alpha blending")]
	public D3DCOLOR BLENDFACTOR
	{
		get { return m_BLENDFACTOR ;}
		set { m_BLENDFACTOR = value ;}
	}

	/// <summary>
	/// The sRGB write flag is a plain bool with no dependency on the colour write masks.
	/// </summary>
	[Category("Render Target"), Enumeration((int)DX9_RENDER_STATE.D3DRS_SRGBWRITEENABLE ), Description("Enable render-target writes to be gamma corrected to sRGB")]
	public bool SRGBWRITEENABLE
	{
		get { return m_SRGBWRITEENABLE ;}
		set { m_SRGBWRITEENABLE = value ;}
	}

	/// <summary>
	/// DEPTHBIAS is kept as any float, including negative values, and is not compared with
	/// SLOPESCALEDEPTHBIAS.
	/// </summary>
	[Category("Rasterization"), Enumeration((int)DX9_RENDER_STATE.D3DRS_DEPTHBIAS ), Description("Used to determine how much bias can be applied to co-planar primitives to reduce z-fighting")]
	public float DEPTHBIAS
	{
		get { return m_DEPTHBIAS ;}
		set { m_DEPTHBIAS = value ;}
	}

	/// <summary>
	/// WRAP8 applies the same four-bit mask as WRAP0 to WRAP7. For example, 0x30 becomes 0x0.
	/// </summary>
	[Category("Texture"), Enumeration((int)DX9_RENDER_STATE.D3DRS_WRAP8 ), Description("Wrap mode for 9th texture coordinate set (vs 3.0+ attributes)")]
	public uint WRAP8
	{
		get { return m_WRAP8 ;}
		set { m_WRAP8 = value & 0xF ;}
	}

	[Category("Texture"), Enumeration((int)DX9_RENDER_STATE.D3DRS_WRAP9 ), Description("Wrap mode for 10th texture coordinate set (vs 3.0+ attributes)")]
	public uint WRAP9
	{
		get { return m_WRAP9 ;}
		set { m_WRAP9 = value & 0xF ;}
	}

	[Category("Texture"), Enumeration((int)DX9_RENDER_STATE.D3DRS_WRAP10 ), Description("Wrap mode for 11th texture coordinate set (vs 3.0+ attributes)")]
	public uint WRAP10
	{
		get { return m_WRAP10 ;}
		set { m_WRAP10 = value & 0xF ;}
	}

	[Category("Texture"), Enumeration((int)DX9_RENDER_STATE.D3DRS_WRAP11 ), Description("Wrap mode for 12th texture coordinate set (vs 3.0+ attributes)")]
	public uint WRAP11
	{
		get { return m_WRAP11 ;}
		set { m_WRAP11 = value & 0xF ;}
	}

	[Category("Texture"), Enumeration((int)DX9_RENDER_STATE.D3DRS_WRAP12 ), Description("Wrap mode for 13th texture coordinate set (vs 3.0+ attributes)")]
	public uint WRAP12
	{
		get { return m_WRAP12 ;}
		set { m_WRAP12 = value & 0xF ;}
	}

	[Category("Texture"), Enumeration((int)DX9_RENDER_STATE.D3DRS_WRAP13 ), Description("Wrap mode for 14th texture coordinate set (vs 3.0+ attributes)")]
	public uint WRAP13
	{
		get { return m_WRAP13 ;}
		set { m_WRAP13 = value & 0xF ;}
	}

	[Category("Texture"), Enumeration((int)DX9_RENDER_STATE.D3DRS_WRAP14 ), Description("Wrap mode for 15th texture coordinate set (vs 3.0+ attributes)")]
	public uint WRAP14
	{
		get { return m_WRAP14 ;}
		set { m_WRAP14 = value & 0xF ;}
	}

	[Category("Texture"), Enumeration((int)DX9_RENDER_STATE.D3DRS_WRAP15 ), Description("Wrap mode for 16th texture coordinate set (vs 3.0+ attributes)")]
	public uint WRAP15
	{
		get { return m_WRAP15 ;}
		set { m_WRAP15 = value & 0xF ;}
	}

	/// <summary>
	/// Its setter does not check or change SRCBLENDALPHA, DESTBLENDALPHA or BLENDOPALPHA, which
	/// keep their stored values whatever it is set to.
	/// </summary>
	[Category("Alpha"), Enumeration((int)DX9_RENDER_STATE.D3DRS_SEPARATEALPHABLENDENABLE ), Description("TRUE to enable a separate blending function for the alpha channel")]
	public bool SEPARATEALPHABLENDENABLE
	{
		get { return m_SEPARATEALPHABLENDENABLE ;}
		set { m_SEPARATEALPHABLENDENABLE= value ;}
	}

	/// <summary>
	/// SRCBLENDALPHA uses the same D3DBLEND enum as SRCBLEND but its own field, so changing one
	/// leaves the other as it was.
	/// </summary>
	[Category("Alpha"), Enumeration((int)DX9_RENDER_STATE.D3DRS_SRCBLENDALPHA ), Description("Source blend factor for the alpha channel when D3DRS_SEPARATEDESTALPHAENABLE is TRUE")]
	public DX9PayloadLoader.D3DBLEND SRCBLENDALPHA
	{
		get { return m_SRCBLENDALPHA ;}
		set { m_SRCBLENDALPHA = value ;}
	}

	/// <summary>
	/// DESTBLENDALPHA is stored apart from DESTBLEND, and no check ties the two together.
	/// </summary>
	[Category("Alpha"), Enumeration((int)DX9_RENDER_STATE.D3DRS_DESTBLENDALPHA ), Description("Destination blend factor for the alpha channel when D3DRS_SEPARATEDESTALPHAENABLE is TRUE")]
	public DX9PayloadLoader.D3DBLEND DESTBLENDALPHA
	{
		get { return m_DESTBLENDALPHA ;}
		set { m_DESTBLENDALPHA = value ;}
	}

	/// <summary>
	/// BLENDOPALPHA is the last render-state property. It accepts any D3DBLENDOP value and is
	/// written back by WriteModifications like the rest.
	/// </summary>
	[Category("Alpha"), Enumeration((int)DX9_RENDER_STATE.D3DRS_BLENDOPALPHA ), Description("Value used to select the arithmetic operation applied to separate alpha blending when D3DRS_SEPARATEDESTALPHAENABLE is TRUE")]
	public DX9PayloadLoader.D3DBLENDOP BLENDOPALPHA
	{
		get { return m_BLENDOPALPHA ;}
		set { m_BLENDOPALPHA = value ;}
	}

	}
}
