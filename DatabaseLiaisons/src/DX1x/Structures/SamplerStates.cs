/*
 * Holds up to 16 sampler descriptions for a property grid, and fills each slot from either a DX10
 * or a DX11 loader record. Both paths produce a D3D10_SAMPLER_DESC: DX10 records are copied field
 * by field, while DX11 records are converted by casting each enum by its numeric value. The result
 * is wrapped in a SamplerState and stored at the given index, where the SamplerState00 to
 * SamplerState15 properties expose it. The display name is looked up by m_name as a resource key.
 */
using System.ComponentModel;

using Database.Elements;

namespace Database.Liaisons.DX1x.Structures
{
	public class SamplerStates : StateComponent
	{
		public SamplerStates(string name)
		{
			m_name = name;
		}

		/// <summary>
		/// Within this class the constructor overwrites this initial key with the name it is given.
		/// </summary>
		string m_name = "SamplerState";

		public string GetComponentName()
		{
			// ResourceManager.GetString returns null when no resource has this key for the culture
			// or its fallbacks.
			return FrameDB.MrsCutie.ResourceManager.GetString(m_name, FrameDB.MrsCutie.CultureInfo);
		}

		/// <summary>
		/// i must be in the range 0 to 15, or the store throws IndexOutOfRangeException, and
		/// reusing an index replaces that slot. Casting through object lets the conversion compile,
		/// but it throws InvalidCastException at runtime if the block is not a sampler-state
		/// record.
		/// </summary>
		public void PopulateFromLoader(int i, Database.Liaisons.DX10.DX10PayloadLoader.Resource loaderBlock)
		{
			Database.Liaisons.DX10.DX10PayloadLoader.ID3D10SamplerStateRsc state = (Database.Liaisons.DX10.DX10PayloadLoader.ID3D10SamplerStateRsc)(object)loaderBlock;
			m_desc[i] = new SamplerState(CopyDesc(state.ResDesc));
		}

		public void PopulateFromLoader(int i, Database.Liaisons.DX11.DX11PayloadLoader.Resource loaderBlock)
		{
			Database.Liaisons.DX11.DX11PayloadLoader.ID3D11SamplerStateRsc state = (Database.Liaisons.DX11.DX11PayloadLoader.ID3D11SamplerStateRsc)(object)loaderBlock;
			m_desc[i] = new SamplerState(ConvertDesc(state.ResDesc));
		}

		/// <summary>
		/// Returns a new object so the SamplerState never shares the loader's description;
		/// BorderColor is cloned because the array would otherwise still be shared, and a null
		/// BorderColor throws here.
		/// </summary>
		protected Database.Liaisons.DX10.DX10PayloadLoader.D3D10_SAMPLER_DESC CopyDesc(Database.Liaisons.DX10.DX10PayloadLoader.D3D10_SAMPLER_DESC src)
		{
			Database.Liaisons.DX10.DX10PayloadLoader.D3D10_SAMPLER_DESC dest = new Database.Liaisons.DX10.DX10PayloadLoader.D3D10_SAMPLER_DESC();
			{ // copy
				dest.Filter = src.Filter;
				dest.AddressU = src.AddressU;
				dest.AddressV = src.AddressV;
				dest.AddressW = src.AddressW;
				dest.MipLODBias = src.MipLODBias;
				dest.MaxAnisotropy = src.MaxAnisotropy;
				dest.ComparisonFunc = src.ComparisonFunc;
				dest.MinLOD = src.MinLOD;
				dest.MaxLOD = src.MaxLOD;
				dest.BorderColor = (float[])src.BorderColor.Clone();
			}
			return dest;
		}

		/// <summary>
		/// Each enum keeps its number: a DX11 value becomes the DX10 member with the same numeric
		/// value, or an unnamed value if there is none. The scalar fields and a cloned BorderColor
		/// are copied as is.
		/// </summary>
		protected Database.Liaisons.DX10.DX10PayloadLoader.D3D10_SAMPLER_DESC ConvertDesc(Database.Liaisons.DX11.DX11PayloadLoader.D3D11_SAMPLER_DESC dx11)
		{
			Database.Liaisons.DX10.DX10PayloadLoader.D3D10_SAMPLER_DESC dest = new Database.Liaisons.DX10.DX10PayloadLoader.D3D10_SAMPLER_DESC();
			{ //convert
				dest.Filter = (Database.Liaisons.DX10.DX10PayloadLoader.D3D10_FILTER)dx11.Filter;
				dest.AddressU = (Database.Liaisons.DX10.DX10PayloadLoader.D3D10_TEXTURE_ADDRESS_MODE)dx11.AddressU;
				dest.AddressV = (Database.Liaisons.DX10.DX10PayloadLoader.D3D10_TEXTURE_ADDRESS_MODE)dx11.AddressV;
				dest.AddressW = (Database.Liaisons.DX10.DX10PayloadLoader.D3D10_TEXTURE_ADDRESS_MODE)dx11.AddressW;
				dest.MipLODBias = dx11.MipLODBias;
				dest.MaxAnisotropy = dx11.MaxAnisotropy;
				dest.ComparisonFunc = (Database.Liaisons.DX10.DX10PayloadLoader.D3D10_COMPARISON_FUNC)dx11.ComparisonFunc;
				dest.MinLOD = dx11.MinLOD;
				dest.MaxLOD = dx11.MaxLOD;
				dest.BorderColor = (float[])dx11.BorderColor.Clone();
			}
			return dest;
		}

		#region Properties

		/// <summary>
		/// Each property maps to one slot of m_desc; a slot reads null until PopulateFromLoader
		/// fills it or a value is set.
		/// </summary>
		[Description("Sampler State 0")]
		[Category("Sampler State")]
		public SamplerState SamplerState00
		{
			get { return m_desc[0]; }
			set { m_desc[0] = value; }
		}
		[Description("Sampler State 1")]
		[Category("Sampler State")]
		public SamplerState SamplerState01
		{
			get { return m_desc[1]; }
			set { m_desc[1] = value; }
		}
		[Description("Sampler State 2")]
		[Category("Sampler State")]
		public SamplerState SamplerState02
		{
			get { return m_desc[2]; }
			set { m_desc[2] = value; }
		}
		[Description("Sampler State 3")]
		[Category("Sampler State")]
		public SamplerState SamplerState03
		{
			get { return m_desc[3]; }
			set { m_desc[3] = value; }
		}
		[Description("Sampler State 4")]
		[Category("Sampler State")]
		public SamplerState SamplerState04
		{
			get { return m_desc[4]; }
			set { m_desc[4] = value; }
		}
		[Description("Sampler State 5")]
		[Category("Sampler State")]
		public SamplerState SamplerState05
		{
			get { return m_desc[5]; }
			set { m_desc[5] = value; }
		}
		[Description("Sampler State 6")]
		[Category("Sampler State")]
		public SamplerState SamplerState06
		{
			get { return m_desc[6]; }
			set { m_desc[6] = value; }
		}
		[Description("Sampler State 7")]
		[Category("Sampler State")]
		public SamplerState SamplerState07
		{
			get { return m_desc[7]; }
			set { m_desc[7] = value; }
		}
		[Description("Sampler State 8")]
		[Category("Sampler State")]
		public SamplerState SamplerState08
		{
			get { return m_desc[8]; }
			set { m_desc[8] = value; }
		}
		[Description("Sampler State 9")]
		[Category("Sampler State")]
		public SamplerState SamplerState09
		{
			get { return m_desc[9]; }
			set { m_desc[9] = value; }
		}
		[Description("Sampler State 10")]
		[Category("Sampler State")]
		public SamplerState SamplerState10
		{
			get { return m_desc[10]; }
			set { m_desc[10] = value; }
		}
		[Description("Sampler State 11")]
		[Category("Sampler State")]
		public SamplerState SamplerState11
		{
			get { return m_desc[11]; }
			set { m_desc[11] = value; }
		}
		[Description("Sampler State 12")]
		[Category("Sampler State")]
		public SamplerState SamplerState12
		{
			get { return m_desc[12]; }
			set { m_desc[12] = value; }
		}
		[Description("Sampler State 13")]
		[Category("Sampler State")]
		public SamplerState SamplerState13
		{
			get { return m_desc[13]; }
			set { m_desc[13] = value; }
		}
		[Description("Sampler State 14")]
		[Category("Sampler State")]
		public SamplerState SamplerState14
		{
			get { return m_desc[14]; }
			set { m_desc[14] = value; }
		}
		[Description("Sampler State 15")]
		[Category("Sampler State")]
		public SamplerState SamplerState15
		{
			get { return m_desc[15]; }
			set { m_desc[15] = value; }
		}

		/// <summary>
		/// Fixed at 16 slots, matching the SamplerState00 to SamplerState15 properties.
		/// </summary>
		private SamplerState[] m_desc = new SamplerState[16];

		#endregion
	}
}
