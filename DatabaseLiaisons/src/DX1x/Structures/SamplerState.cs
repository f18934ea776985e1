using System;
using Database.Liaisons.DX10;
using Database.Liaisons.DX10.Structures;
using System.Windows.Forms.Design;
using System.ComponentModel;

namespace Database.Liaisons.DX1x.Structures
{
	/// <summary>
	///   <para>
	/// SamplerState describes sampler state.
	///   </para>
	/// </summary>
	/// <remarks>
	///   <para>
	/// Wraps a sampler description so that it can be shown and edited as expandable properties.
	///   </para>
	/// </remarks>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class SamplerState
	{

		/// <summary>
		/// Held by value; every property below reads and writes this copy, so edits reach only this
		/// wrapper's description.
		/// </summary>
		private global::Database.Liaisons.DX10.DX10PayloadLoader.D3D10_SAMPLER_DESC m_samplerState;

		/// <summary>
		/// The description is stored as given, with no check that its values fall inside the enums
		/// below.
		/// </summary>
		public SamplerState (global::Database.Liaisons.DX10.DX10PayloadLoader.D3D10_SAMPLER_DESC desc)
		{
			m_samplerState = desc;
		}

		/// <summary>
		/// [Missing <c>dword</c> documentation for this type.]。
		///   <para>
		/// COMPARISON_NEVER = 1
		///   </para>
		///   <para>
		/// COMPARISON_LESS = 2
		///   </para>
		///   <para>
		/// COMPARISON_EQUAL = 3
		///   </para>
		///   <para>
		/// COMPARISON_LESS_EQUAL = 4
		///   </para>
		///   <para>
		/// COMPARISON_GREATER = 5
		///   </para>
		///   <para>
		/// COMPARISON_NOT_EQUAL = 6
		///   </para>
		///   <para>
		/// COMPARISON_GREATER_EQUAL = 7
		///   </para>
		///   <para>
		/// COMPARISON_ALWAYS = 8
		///   </para>
		/// </summary>
		public enum COMPARISON_FUNC : int
		{
			/// <summary>
			/// The getter and setter cast between this enum and the D3D10 one by number, so these
			/// values must stay equal to the D3D10 ones.
			/// </summary>
			COMPARISON_NEVER = 1,
			COMPARISON_LESS = 2,
			COMPARISON_EQUAL = 3,
			COMPARISON_LESS_EQUAL = 4,
			COMPARISON_GREATER = 5,
			COMPARISON_NOT_EQUAL = 6,
			COMPARISON_GREATER_EQUAL = 7,
			COMPARISON_ALWAYS = 8,
		}

		/// <summary>
		/// [Missing <c>dword</c> documentation for this type.]。
		///   <para>
		/// FILTER_MIN_MAG_MIP_POINT = 0
		///   </para>
		///   <para>
		/// FILTER_MIN_MAG_POINT_MIP_LINEAR = 0x1
		///   </para>
		///   <para>
		/// FILTER_MIN_POINT_MAG_LINEAR_MIP_POINT = 0x4
		///   </para>
		///   <para>
		/// FILTER_MIN_POINT_MAG_MIP_LINEAR = 0x5
		///   </para>
		///   <para>
		/// FILTER_MIN_LINEAR_MAG_MIP_POINT = 0x10,
		///   </para>
		///   <para>
		/// FILTER_MIN_LINEAR_MAG_POINT_MIP_LINEAR = 0x11,
		///   </para>
		///   <para>
		/// FILTER_MIN_MAG_LINEAR_MIP_POINT = 0x14,
		///   </para>
		///   <para>
		/// FILTER_MIN_MAG_MIP_LINEAR = 0x15,
		///   </para>
		///   <para>
		/// FILTER_ANISOTROPIC = 0x55
		///   </para>
		///   <para>
		/// FILTER_COMPARISON_MIN_MAG_MIP_POINT = 0x80
		///   </para>
		///   <para>
		/// FILTER_COMPARISON_MIN_MAG_POINT_MIP_LINEAR = 0x81
		///   </para>
		///   <para>
		/// FILTER_COMPARISON_MIN_POINT_MAG_LINEAR_MIP_POINT = 0x84
		///   </para>
		///   <para>
		/// FILTER_COMPARISON_MIN_POINT_MAG_MIP_LINEAR = 0x85
		///   </para>
		///   <para>
		/// FILTER_COMPARISON_MIN_LINEAR_MAG_MIP_POINT = 0x90
		///   </para>
		///   <para>
		/// FILTER_COMPARISON_MIN_LINEAR_MAG_POINT_MIP_LINEAR = 0x91
		///   </para>
		///   <para>
		/// FILTER_COMPARISON_MIN_MAG_LINEAR_MIP_POINT = 0x94
		///   </para>
		///   <para>
		/// FILTER_COMPARISON_MIN_MAG_MIP_LINEAR = 0x95
		///   </para>
		///   <para>
		/// FILTER_COMPARISON_ANISOTROPIC = 0xd5
		///   </para>
		///   <para>
		/// FILTER_TEXT_1BIT = 0x80000000
		///   </para>
		/// </summary>
		public enum FILTER : uint
		{
			/// <summary>
			/// The setter casts these values straight to the D3D10 filter type, so they must keep
			/// the same numbers.
			/// </summary>
			FILTER_MIN_MAG_MIP_POINT = ((uint)0U),
			FILTER_MIN_MAG_POINT_MIP_LINEAR = ((uint)1U),
			FILTER_MIN_POINT_MAG_LINEAR_MIP_POINT = ((uint)4U),
			FILTER_MIN_POINT_MAG_MIP_LINEAR = ((uint)5U),
			FILTER_MIN_LINEAR_MAG_MIP_POINT = ((uint)16U),
			FILTER_MIN_LINEAR_MAG_POINT_MIP_LINEAR = ((uint)17U),
			FILTER_MIN_MAG_LINEAR_MIP_POINT = ((uint)20U),
			FILTER_MIN_MAG_MIP_LINEAR = ((uint)21U),
			FILTER_ANISOTROPIC = ((uint)85U),
			/// <summary>
			/// Each comparison filter is its plain filter with 0x80 added, for example 0x95 = 0x80
			/// | 0x15 (FILTER_MIN_MAG_MIP_LINEAR).
			/// </summary>
			FILTER_COMPARISON_MIN_MAG_MIP_POINT = ((uint)128U),
			FILTER_COMPARISON_MIN_MAG_POINT_MIP_LINEAR = ((uint)129U),
			FILTER_COMPARISON_MIN_POINT_MAG_LINEAR_MIP_POINT = ((uint)132U),
			FILTER_COMPARISON_MIN_POINT_MAG_MIP_LINEAR = ((uint)133U),
			FILTER_COMPARISON_MIN_LINEAR_MAG_MIP_POINT = ((uint)144U),
			FILTER_COMPARISON_MIN_LINEAR_MAG_POINT_MIP_LINEAR = ((uint)145U),
			FILTER_COMPARISON_MIN_MAG_LINEAR_MIP_POINT = ((uint)148U),
			FILTER_COMPARISON_MIN_MAG_MIP_LINEAR = ((uint)149U),
			FILTER_COMPARISON_ANISOTROPIC = ((uint)213U),
			/// <summary>
			/// This value uses the top bit, which does not fit a signed int; that is why this enum
			/// is uint.
			/// </summary>
			FILTER_TEXT_1BIT = ((uint)(0x80000000)),
		}

		/// <summary>
		/// [Missing <c>dword</c> documentation for this type.]。
		///   <para>
		/// TEXTURE_ADDRESS_WRAP = 1
		///   </para>
		///   <para>
		/// TEXTURE_ADDRESS_MIRROR = 2
		///   </para>
		///   <para>
		/// TEXTURE_ADDRESS_CLAMP = 3
		///   </para>
		///   <para>
		/// TEXTURE_ADDRESS_BORDER = 4
		///   </para>
		///   <para>
		/// TEXTURE_ADDRESS_MIRROR_ONCE = 5
		///   </para>
		/// </summary>
		public enum TEXTURE_ADDRESS_MODE : int
		{
			/// <summary>
			/// These are cast by number to and from the D3D10 address mode, so the values must
			/// match it.
			/// </summary>
			TEXTURE_ADDRESS_WRAP = 1,
			TEXTURE_ADDRESS_MIRROR = 2,
			TEXTURE_ADDRESS_CLAMP = 3,
			TEXTURE_ADDRESS_BORDER = 4,
			TEXTURE_ADDRESS_MIRROR_ONCE = 5,
		}

		public override string ToString ()
		{
			// Gives the property grid a fixed label for the collapsed row instead of the type
			// name.
			return LocalizationStrings.SamplerState_ToString;
		}

		#region Properties
		[Category("Filtering"), Description("Filtering method to use when sampling a texture")]
		public FILTER Filter
		{
			get
			{
				// Any number from the description is cast as is, so a value with no named member
				// shows as a bare number.
				return (FILTER)m_samplerState.Filter;
			}
			set
			{
				m_samplerState.Filter = (DX10PayloadLoader.D3D10_FILTER)value;
			}
		}

		[Category("Addressing"), Description("Method to use for resolving a u texture coordinate that is outside the 0 to 1 range")]
		public TEXTURE_ADDRESS_MODE AddressU
		{
			get
			{
				return (TEXTURE_ADDRESS_MODE)m_samplerState.AddressU;
			}
			set
			{
				m_samplerState.AddressU = (DX10PayloadLoader.D3D10_TEXTURE_ADDRESS_MODE)value;
			}
		}

		[Category("Addressing"), Description("Method to use for resolving a v texture coordinate that is outside the 0 to 1 range")]
		public TEXTURE_ADDRESS_MODE AddressV
		{
			get
			{
				return (TEXTURE_ADDRESS_MODE)m_samplerState.AddressV;
			}
			set
			{
				m_samplerState.AddressV = (DX10PayloadLoader.D3D10_TEXTURE_ADDRESS_MODE)value;
			}
		}
	
		[Category("Addressing"), Description("Method to use for resolving a w texture coordinate that is outside the 0 to 1 range")]
		public TEXTURE_ADDRESS_MODE AddressW
		{
			get
			{
				return (TEXTURE_ADDRESS_MODE)m_samplerState.AddressW;
			}
			set
			{
				m_samplerState.AddressW = (DX10PayloadLoader.D3D10_TEXTURE_ADDRESS_MODE)value;
			}
		}

		[Category("Addressing"), Description("Offset from the calculated mipmap level")]
		public float MipLODBias
		{
			get
			{
				return m_samplerState.MipLODBias;
			}
			set
			{
				m_samplerState.MipLODBias = value;
			}
		}

		/// <summary>
		/// The 1 to 16 range is only stated in the description; the setter stores any value.
		/// </summary>
		[Category("Addressing"), Description("Clamping value used if FILTER_ANISOTROPIC or FILTER_COMPARISON_ANISOTROPIC is specified in Filter. Valid values are between 1 and 16")]
		public UInt32 MaxAnisotropy
		{
			get
			{
				return m_samplerState.MaxAnisotropy;
			}
			set
			{
				m_samplerState.MaxAnisotropy = value;
			}
		}

		[Category("Addressing"), Description("A function that compares sampled data against existing sampled data")]
		public COMPARISON_FUNC ComparisonFunc
		{
			get
			{
				return (SamplerState.COMPARISON_FUNC)m_samplerState.ComparisonFunc;
			}
			set
			{
				m_samplerState.ComparisonFunc = (DX10PayloadLoader.D3D10_COMPARISON_FUNC)value;
			}
		}

		[Category("Addressing"), Description("Border color to use if TEXTURE_ADDRESS_BORDER is specified for AddressU, AddressV, or AddressW. Range must be between 0.0 and 1.0 inclusive")]
		public float BorderColor0
		{
			get
			{
				return m_samplerState.BorderColor[0];
			}
			set
			{
				// Indices 0 to 3 map to BorderColor0 to BorderColor3, so the array must hold at
				// least four entries.
				m_samplerState.BorderColor[0] = value;
			}
		}
		[Category("Addressing"), Description("see BorderColor0")]
		public float BorderColor1
		{
			get
			{
				return m_samplerState.BorderColor[1];
			}
			set
			{
				m_samplerState.BorderColor[1] = value;
			}
		}
		[Category("Addressing"), Description("see BorderColor0")]
		public float BorderColor2
		{
			get
			{
				return m_samplerState.BorderColor[2];
			}
			set
			{
				m_samplerState.BorderColor[2] = value;
			}
		}
		[Category("Addressing"), Description("see BorderColor0")]
		public float BorderColor3
		{
			get
			{
				return m_samplerState.BorderColor[3];
			}
			set
			{
				m_samplerState.BorderColor[3] = value;
			}
		}
		[Category("Addressing"), Description("Lower end of the mipmap range to clamp access to, where 0 is the largest and most detailed mipmap level and any level higher than that is less detailed")]
		public float MinLOD
		{
			get
			{
				return m_samplerState.MinLOD;
			}
			set
			{
				m_samplerState.MinLOD = value;
			}
		}
		/// <summary>
		/// The setter does not enforce MaxLOD &gt;= MinLOD; both are stored as entered.
		/// </summary>
		[Category("Addressing"), Description("Upper end of the mipmap range to clamp access to, where 0 is the largest and most detailed mipmap level and any level higher than that is less detailed. This value must be greater than or equal to MinLOD. To have no upper limit on LOD set this to a large value such as FLOAT32_MAX")]
		public float MaxLOD
		{
			get
			{
				return m_samplerState.MaxLOD;
			}
			set
			{
				m_samplerState.MaxLOD = value;
			}
		}

		#endregion

	}
}
