/*
 * Wraps a DX11 blend-state resource so it can be shown and edited in a property grid.
 * PopulateFromLoader copies the loaded description into m_desc, builds a per-target editable
 * wrapper for each render target in m_blendDesc, encodes a second copy as a clone element, and
 * keeps a reference to that clone's description in m_cloneDesc. Edits made through the properties
 * land in m_desc and in the wrappers. Before the clone is serialized, ToBufferPrework copies those
 * edits into m_cloneDesc and then applies the override flags from m_overrides. PopulateFromLoader
 * must run before any property or the prework is used, because m_desc, m_cloneDesc and every
 * wrapper slot start out null.
 */
using Database.Liaisons.DX1x.Structures;
using Database.Elements;
using System.ComponentModel;

namespace Database.Liaisons.DX11.Structures
{
	public class BlendState : BlendStateBase
	{
		private DX11PayloadLoader.D3D11_BLEND_DESC m_desc;
		private DX11PayloadLoader.D3D11_BLEND_DESC m_cloneDesc;

		public Database.Elements.Resource PopulateFromLoader(DX11PayloadLoader.ID3D11BlendStateRsc rsc)
		{
			// CopyDesc writes into the object it is given, so m_desc has to be allocated before
			// the call.
			m_desc = new DX11PayloadLoader.D3D11_BLEND_DESC();
			CopyDesc(m_desc, rsc.ResDesc);

			// The clone is encoded from its own copy of the description, not from rsc, so later
			// changes to the clone never reach the loader's object.
			DX11PayloadLoader.ID3D11BlendStateRsc cloneRsc = new DX11PayloadLoader.ID3D11BlendStateRsc();
			cloneRsc.ParentID = rsc.ParentID;
			cloneRsc.ResDesc = new DX11PayloadLoader.D3D11_BLEND_DESC();
			CopyDesc(cloneRsc.ResDesc, rsc.ResDesc);
			byte[] buffer = DX11PayloadLoader.EncodeID3D11BlendStateRsc(cloneRsc);
			// CreateCloneElement builds m_cloneResource from the encoded buffer; the next line
			// reads the description back out of that clone's payload.
			CreateCloneElement(138, buffer);
			// Holding this reference lets ToBufferPrework edit the clone's description in place
			// right before it is written out.
			m_cloneDesc = ((DX11PayloadLoader.ID3D11BlendStateRsc)((Resource)m_cloneResource.MyLiaison).ResourcePayload).ResDesc;

			((Resource)m_cloneResource.MyLiaison).RegisterPreToBuffer(new Resource.ToBufferPreFunc(this.ToBufferPrework));

			// Each wrapper gets a fresh copy of its render target, so grid edits leave
			// m_desc.RenderTarget untouched and reach the clone only in ToBufferPrework. A
			// description with more than 8 targets would throw here, because m_blendDesc has 8
			// slots.
			for (int i = 0; i < m_desc.RenderTarget.Length; i++)
				m_blendDesc[i] = new BlendStateDesc(CopyRenderTargetDesc(m_desc.RenderTarget[i]));

			return m_cloneResource;
		}

		private DX11PayloadLoader.D3D11_RENDER_TARGET_BLEND_DESC CopyRenderTargetDesc(DX11PayloadLoader.D3D11_RENDER_TARGET_BLEND_DESC src)
		{
			DX11PayloadLoader.D3D11_RENDER_TARGET_BLEND_DESC dest = new DX11PayloadLoader.D3D11_RENDER_TARGET_BLEND_DESC();
			CopyRenderTargetDesc(dest, src);
			return dest;
		}

		/// <summary>
		/// The copy reaches the caller only because dest is written through, and this covers all
		/// eight per-target fields.
		/// </summary>
		private void CopyRenderTargetDesc(DX11PayloadLoader.D3D11_RENDER_TARGET_BLEND_DESC dest, DX11PayloadLoader.D3D11_RENDER_TARGET_BLEND_DESC src)
		{
			dest.BlendEnable = src.BlendEnable;
			dest.SrcBlend = src.SrcBlend;
			dest.DestBlend = src.DestBlend;
			dest.BlendOp = src.BlendOp;
			dest.SrcBlendAlpha = src.SrcBlendAlpha;
			dest.DestBlendAlpha = src.DestBlendAlpha;
			dest.BlendOpAlpha = src.BlendOpAlpha;
			dest.RenderTargetWriteMask = src.RenderTargetWriteMask;
		}

		public void CopyDesc(DX11PayloadLoader.D3D11_BLEND_DESC dest, DX11PayloadLoader.D3D11_BLEND_DESC src)
		{
			dest.AlphaToCoverageEnable = src.AlphaToCoverageEnable;
			dest.IndependentBlendEnable = src.IndependentBlendEnable;
			// Array.Clone gives dest a new array of the same length, but the elements are copied
			// shallowly.
			dest.RenderTarget = (DX11PayloadLoader.D3D11_RENDER_TARGET_BLEND_DESC[])src.RenderTarget.Clone();
		}

		/// <summary>
		/// Unlike the public overload, this takes each render target from the edited wrappers
		/// rather than from src.RenderTarget. dest.RenderTarget needs at least as many entries as
		/// src.RenderTarget, and blendDescs needs a non-null wrapper at each of those indexes.
		/// </summary>
		private void CopyDesc(DX11PayloadLoader.D3D11_BLEND_DESC dest, DX11PayloadLoader.D3D11_BLEND_DESC src, BlendStateDesc[] blendDescs)
		{
			dest.AlphaToCoverageEnable = src.AlphaToCoverageEnable;
			dest.IndependentBlendEnable = src.IndependentBlendEnable;
			for (int i = 0; i < src.RenderTarget.Length; i++)
				CopyRenderTargetDesc(dest.RenderTarget[i], blendDescs[i].m_blendDesc);
		}

		private void ToBufferPrework()
		{
			// Every call first resets the clone to the edited values and only then applies the
			// overrides. Because of this, overrides never pile up across repeated serializations,
			// and they change only the clone, never m_desc or the grid.
			CopyDesc(m_cloneDesc, m_desc, m_blendDesc);

			// Entries are applied in sequence, so a later entry wins over an earlier one. Within a
			// single entry the checks run in a fixed order: with both 0x01 and 0x02 set, blending
			// ends up off, and with both 0x04 and 0x08 set, the mask ends up 0. For example, flags
			// 0x11 turn blending on and set ADD with ONE/ONE on every target.
			foreach (uint overrideFlags in m_overrides)
			{
				// targets is the clone's own array, so the writes below change the description
				// that is about to be serialized.
				DX11PayloadLoader.D3D11_RENDER_TARGET_BLEND_DESC[] targets = m_cloneDesc.RenderTarget;

				// force blending on
				if ((overrideFlags & 0x01) != 0)
				{
					for (int i = 0; i < targets.Length; i++)
						targets[i].BlendEnable = true;
				}

				// force blending off
				if ((overrideFlags & 0x02) != 0)
				{
					for (int i = 0; i < targets.Length; i++)
						targets[i].BlendEnable = false;
				}

				// write all color channels
				if ((overrideFlags & 0x04) != 0)
				{
					// 0x0f sets all four channel bits, R=1, G=2, B=4 and A=8, as listed on the
					// write-mask property.
					for (int i = 0; i < targets.Length; i++)
						targets[i].RenderTargetWriteMask = 0x0f;
				}

				// write no color channels
				if ((overrideFlags & 0x08) != 0)
				{
					for (int i = 0; i < targets.Length; i++)
						targets[i].RenderTargetWriteMask = 0;
				}

				// additive blending
				if ((overrideFlags & 0x10) != 0)
				{
					// Only the RGB blend is forced here; the three alpha fields keep their edited
					// values.
					for (int i = 0; i < targets.Length; i++)
					{
						targets[i].BlendOp = DX11PayloadLoader.D3D11_BLEND_OP.D3D11_BLEND_OP_ADD;
						targets[i].SrcBlend = DX11PayloadLoader.D3D11_BLEND.D3D11_BLEND_ONE;
						targets[i].DestBlend = DX11PayloadLoader.D3D11_BLEND.D3D11_BLEND_ONE;
					}
				}
			}
		}

		#region Properties

		[Description("Determines whether or not to use alpha-to-coverage as a multisampling technique when setting a pixel to a rendertarget")]
		[Category("Blend State")]
		public bool AlphaToCoverageEnable
		{
			// Reads and writes m_desc directly; the value reaches the clone through CopyDesc in
			// ToBufferPrework.
			get { return m_desc.AlphaToCoverageEnable; }
			set { m_desc.AlphaToCoverageEnable = value; }
		}

		[Category("Blend State")]
		[Description("Set to TRUE to enable independent blending in simultaneous render targets. If set to FALSE, only the RenderTarget[0] members are used. RenderTarget[1..7] are ignored.")]
		public bool IndependentBlendEnable
		{
			get { return m_desc.IndependentBlendEnable; }
			set { m_desc.IndependentBlendEnable = value; }
		}

		/// <summary>
		/// RenderTarget0 to RenderTarget7 map one to one onto the slots of m_blendDesc. The setter
		/// replaces the whole wrapper, and ToBufferPrework reads every slot that has a matching
		/// render target, so those slots must not be null.
		/// </summary>
		[Category("Blend Description")]
		[Description("Render Target 0")]
		public BlendStateDesc RenderTarget0
		{
			get { return m_blendDesc[0]; }
			set { m_blendDesc[0] = value; }
		}
		[Category("Blend Description")]
		[Description("Render Target 1")]
		public BlendStateDesc RenderTarget1
		{
			get { return m_blendDesc[1]; }
			set { m_blendDesc[1] = value; }
		}
		[Category("Blend Description")]
		[Description("Render Target 2")]
		public BlendStateDesc RenderTarget2
		{
			get { return m_blendDesc[2]; }
			set { m_blendDesc[2] = value; }
		}
		[Category("Blend Description")]
		[Description("Render Target 3")]
		public BlendStateDesc RenderTarget3
		{
			get { return m_blendDesc[3]; }
			set { m_blendDesc[3] = value; }
		}
		[Category("Blend Description")]
		[Description("Render Target 4")]
		public BlendStateDesc RenderTarget4
		{
			get { return m_blendDesc[4]; }
			set { m_blendDesc[4] = value; }
		}
		[Category("Blend Description")]
		[Description("Render Target 5")]
		public BlendStateDesc RenderTarget5
		{
			get { return m_blendDesc[5]; }
			set { m_blendDesc[5] = value; }
		}
		[Category("Blend Description")]
		[Description("Render Target 6")]
		public BlendStateDesc RenderTarget6
		{
			get { return m_blendDesc[6]; }
			set { m_blendDesc[6] = value; }
		}
		[Category("Blend Description")]
		[Description("Render Target 7")]
		public BlendStateDesc RenderTarget7
		{
			get { return m_blendDesc[7]; }
			set { m_blendDesc[7] = value; }
		}

		/// <summary>
		/// Eight slots, filled by PopulateFromLoader; any slot beyond the description's render
		/// target count stays null.
		/// </summary>
		private BlendStateDesc[] m_blendDesc = new BlendStateDesc[8];

		#endregion

		#region Nested Classes

		/// <summary>
		/// Wraps one render target description; each property reads or writes the wrapped object
		/// directly.
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public class BlendStateDesc
		{
			public BlendStateDesc(DX11PayloadLoader.D3D11_RENDER_TARGET_BLEND_DESC desc)
			{ m_blendDesc = desc; }

			#region ToString
			public override string ToString()
			{
				// Returns the same localized text whatever the values are, so every target shows
				// the same label in the grid.
				return LocalizationStrings.SamplerState_ToString;
			}
			#endregion ToString

			#region Properties

			[Description("Enable (or disable) blending.")]
			[Category("Blending")]
			public bool BlendEnable
			{
				get { return m_blendDesc.BlendEnable; }
				set { m_blendDesc.BlendEnable = value; }
			}

			[Category("Blending")]
			[Description("This blend option specifies the first RGB data source and includes an optional pre-blend operation.")]
			public BlendStateBase.BLEND SrcBlend
			{
				// Both directions cast by numeric value with no range check, so a number with no
				// matching member passes through unchanged.
				get { return (BlendStateBase.BLEND)m_blendDesc.SrcBlend; }
				set { m_blendDesc.SrcBlend = (Database.Liaisons.DX11.DX11PayloadLoader.D3D11_BLEND)value; }
			}

			[Description("This blend option specifies the second RGB data source and includes an optional pre-blend operation.")]
			[Category("Blending")]
			public BlendStateBase.BLEND DestBlend
			{
				get { return (BlendStateBase.BLEND)m_blendDesc.DestBlend; }
				set { m_blendDesc.DestBlend = (Database.Liaisons.DX11.DX11PayloadLoader.D3D11_BLEND)value; }
			}

			[Category("Blending")]
			[Description("This blend operation defines how to combine the RGB data sources.")]
			public BlendStateBase.BLEND_OP BlendOp
			{
				get { return (BlendStateBase.BLEND_OP)m_blendDesc.BlendOp; }
				set { m_blendDesc.BlendOp = (Database.Liaisons.DX11.DX11PayloadLoader.D3D11_BLEND_OP)value; }
			}

			[Description("This blend option specifies the first alpha data source and includes an optional pre-blend operation. Blend options that end in _COLOR are not allowed.")]
			[Category("Blending")]
			public DX_Common.D3D_BLEND_NO_COLOR SrcBlendAlpha
			{
				// The alpha sources are shown through an enum type without the colour options;
				// both directions are plain numeric casts.
				get { return (DX_Common.D3D_BLEND_NO_COLOR)m_blendDesc.SrcBlendAlpha; }
				set { m_blendDesc.SrcBlendAlpha = (Database.Liaisons.DX11.DX11PayloadLoader.D3D11_BLEND)value; }
			}

			[Description("This blend option specifies the second alpha data source and includes an optional pre-blend operation. Blend options that end in _COLOR are not allowed.")]
			[Category("Blending")]
			public DX_Common.D3D_BLEND_NO_COLOR DestBlendAlpha
			{
				get { return (DX_Common.D3D_BLEND_NO_COLOR)m_blendDesc.DestBlendAlpha; }
				set { m_blendDesc.DestBlendAlpha = (Database.Liaisons.DX11.DX11PayloadLoader.D3D11_BLEND)value; }
			}

			[Category("Blending")]
			[Description("This blend operation defines how to combine the alpha data sources.")]
			public BlendStateBase.BLEND_OP BlendOpAlpha
			{
				get { return (BlendStateBase.BLEND_OP)m_blendDesc.BlendOpAlpha; }
				set { m_blendDesc.BlendOpAlpha = (Database.Liaisons.DX11.DX11PayloadLoader.D3D11_BLEND_OP)value; }
			}

			[TypeConverter(typeof(ByteHexTypeConverter))]
			[Description("Render Target color channel write mask (A=8, B=4, G=2, R=1)")]
			[Category("Blending")]
			public byte RenderTargetWriteMask
			{
				get { return GetWriteMask((byte)m_blendDesc.RenderTargetWriteMask); }
				// The getter returns the mask as stored, while the setter keeps only the low four
				// bits; for example, 0x1F is stored as 0x0F and 0x30 as 0x00.
				set { m_blendDesc.RenderTargetWriteMask = ClampWriteMask(value); }
			}

			private byte GetWriteMask(byte mask)
			{
				return mask;
			}

			private byte ClampWriteMask(byte value)
			{
				return ((byte)(value & 0x0f));
			}
			#endregion

			/// <summary>
			/// Public so that the outer class's CopyDesc can read each target directly when
			/// building the clone.
			/// </summary>
			public DX11PayloadLoader.D3D11_RENDER_TARGET_BLEND_DESC m_blendDesc;
		}
		#endregion
	}
}
