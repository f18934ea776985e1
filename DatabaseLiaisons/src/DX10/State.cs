using DBCommon;
using Database;
using Database.Elements;
using Database.Liaisons.DX1x.Structures;
using Database.Liaisons.DX10.Structures;
using static Database.Liaisons.DX10.DX10PayloadLoader;
using GT;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using ThreeD;
using MANAGED_ERROR_CLASS = GT.MANAGED_ERROR_CLASS;
using DX1x = Database.Liaisons.DX1x;

namespace Database.Liaisons.DX10
{
	/// <summary>
	/// This is the DB representation of a D3D10 stateblock.
	/// </summary>
	public class State : DX1x.State
	{
		/// <summary>
		/// Shared by every State instance and keyed by texture ID, then by mip level, so one mip
		/// view per texture and level is created once and reused across state blocks until CleanUp
		/// replaces the dictionary.
		/// </summary>
		private static Dictionary<ID, Dictionary<int, ID>> m_textureMipOverrides = new Dictionary<ID, Dictionary<int, ID>>();
		/// <summary>
		/// Filled by GotTheSubResources for every texture view this block depends on;
		/// SetMaxMipLevel reads it, so sub-resources must be loaded before a mip override is
		/// requested for a texture.
		/// </summary>
		private static Dictionary<ID, DX10PayloadLoader.Resource> m_textureViews = new Dictionary<ID, DX10PayloadLoader.Resource>();

		/// <summary>
		/// Store the the original payload state, to it can be re-applied in conjunction with the overridden states.
		/// </summary>
		protected class OriginalRenderState
		{
			public uint[] originalTexturesVS;
			public uint[] originalTexturesGS;
			public uint[] originalTexturesPS;
			public uint geometryShader;
			public uint vertexShader;
			public uint pixelShader;
			public uint scissorRects;
			public uint optionsFlags;

			/// <summary>
			/// The three texture arrays are cloned so later overrides written into the state block
			/// never alter the captured originals.
			/// </summary>
			public OriginalRenderState(StateBlockD3D10 stateBlock)
			{
				originalTexturesVS = (uint[])stateBlock.VertexShaderResourceIDs.Clone();
				originalTexturesGS = (uint[])stateBlock.GeometryShaderResourceIDs.Clone();
				originalTexturesPS = (uint[])stateBlock.PixelShaderResourceIDs.Clone();
				pixelShader = stateBlock.PixelShaderID;
				vertexShader = stateBlock.VertexShaderID;
				geometryShader = stateBlock.GeometryShaderID;
				scissorRects = stateBlock.ScissorRectsID;
				optionsFlags = stateBlock.ProcessingOptionsFlags;
			}
		}

		/// <summary>
		/// Holds one set of playback overrides as a bit mask: bit N set means override N applies,
		/// and its value sits in m_overrides[N].
		/// </summary>
		protected class ActiveOverrides : ActiveOverridesBase
		{
			uint m_active;
			/// <summary>
			/// Sized 6, so any override state passed to EnableOverride must have an index below 6.
			/// </summary>
			uint[] m_overrides = new uint[6];

			uint[] m_textureOverrideAll;
			uint[] m_textureOverrideSelected;

			/// <summary>
			/// Both arrays start as private copies of the original pixel shader views, so replacing
			/// a slot here leaves the originals untouched.
			/// </summary>
			public ActiveOverrides(OriginalRenderState original)
			{
				m_textureOverrideAll = (uint[])original.originalTexturesPS.Clone();
				m_textureOverrideSelected = (uint[])original.originalTexturesPS.Clone();
			}

			public void EnableOverride(DX1x.State.PlyableRenderStates state, uint value)
			{
				m_overrides[(int)state] = value;
				// The state index must stay below 32 to fit the uint mask.
				uint mask = 1u << (int)state;
				m_active |= mask;
			}

			public void DisableOverride(DX1x.State.PlyableRenderStates state)
			{
				uint mask = 1u << (int)state;
				m_active &= ~mask;
			}

			/// <summary>
			/// Only the mask is cleared; replaced slots in m_textureOverrideSelected stay in the
			/// array but are not applied until the TextureViewSelected bit is set again.
			/// </summary>
			public override void DisableAllOverrides()
			{
				m_active = 0;

				DisableAllPlaybackOverrides(false);
			}

			/// <summary>
			/// Selectively replace the original shader resource view. If you intend to apply the same texture
			/// for all stages then simply create the new resource view and assign it to the array.
			/// </summary>
			/// <param name="slot">A zero based slot index.</param>
			/// <param name="viewOverride">The new shader resource view.</param>
			public void ReplaceTextureView(int slot, ID viewOverride)
			{
				m_textureOverrideSelected[slot] = (uint)viewOverride;
				uint mask = 1u << (int)DX1x.State.PlyableRenderStates.TextureViewSelected;
				m_active |= mask;
			}

			/// <summary>
			/// Walks the mask one bit at a time, with mask holding the current bit position; for
			/// example m_active = 0b101 visits states 0 and 2 and skips 1.
			/// </summary>
			public void ApplyOverrides(StateBlockD3D10 stateBlock, OriginalRenderState original)
			{
				uint mask = 0;

				// The loop stops as soon as no set bits remain, so high unused bits cost nothing.
				for (uint bits = m_active; bits != 0u; ++mask, bits >>= 1)
				{
					if ((bits & 1) == 0u)
					{	// this mask is in-active
						continue;
					}

					switch ((DX1x.State.PlyableRenderStates)mask)
					{
						case DX1x.State.PlyableRenderStates.PixelShader:
							stateBlock.PixelShaderID = m_overrides[mask];
							break;

						case DX1x.State.PlyableRenderStates.TextureViewPsAll:
							{
								uint textureId = m_overrides[mask];

								// Only slots that were bound (non-zero) receive the replacement,
								// so unbound slots stay empty; for example {7, 0, 9} with texture
								// 4 gives {4, 0, 4}.
								for (int i = 0; i < m_textureOverrideAll.Length; ++i)
								{
									if (m_textureOverrideAll[i] != 0) // only if used
										m_textureOverrideAll[i] = textureId;
								}

								// The array itself is assigned, not a copy, so later writes to
								// m_textureOverrideAll show up in the state block too.
								stateBlock.PixelShaderResourceIDs = m_textureOverrideAll;
							}
							break;

						case DX1x.State.PlyableRenderStates.TextureViewSelected:
							// Applied after TextureViewPsAll when both bits are set, because
							// states are visited in bit order, so the selected replacement wins.
							stateBlock.PixelShaderResourceIDs = m_textureOverrideSelected;
							break;
					}
				}
			}
		}

		protected StateBlockD3D10 m_stateBlock;
		/// <summary>
		/// Both entries are created together in FromBuffer.
		/// </summary>
		protected ActiveOverrides[] m_activeOverrides = new ActiveOverrides[2];  // index 0 is active for playback; index 1 for preview
		protected OriginalRenderState m_originalRenderState;

		public State(ID elementId)
			: base(elementId)
		{
		}

		//---------------------------------------------------------------------
		// Resource Related Methods
		//
		public override void FromBuffer(byte[] buffer, ushort subtype)
		{
			m_subtype = subtype;
			// The loaded block must be set before SaveOriginalRenderingStates, which reads it.
			m_stateBlock = (StateBlockD3D10)DX10PayloadLoader.LoadStateBlock((STATEBLOCK_TYPE)subtype, buffer);

			InvalidateComponents();
			m_initializationBufferSize = buffer.Length;

			// save off the original rendering options
			SaveOriginalRenderingStates();

			// Rebuilt on every load, so reloading a buffer discards any overrides made before.
			for (int i = 0; i < m_activeOverrides.Length; i++)
			{
				m_activeOverrides[i] = new ActiveOverrides(m_originalRenderState);
			}
		}

		public override byte[] ToBuffer()
		{
			// serialize any changes from the components before we save
			ApplyComponentModifications();

			return DX10PayloadLoader.EncodeStateBlock((STATEBLOCK_TYPE)m_subtype, m_stateBlock);
		}

		//---------------------------------------------------------------------
		// DX10State Specific
		//

		/// <summary>
		/// Get a list of resources dependencies that do not include the stateblock object itself.
		/// </summary>
		/// <param name="onlyExperimentModified">For re-writes</param>
		public override List<ID> GetResourceDependencies(bool onlyExperimentModified)
		{
			List<ID> deps = new List<ID>();

			// The presence flags are refreshed until a full pass has run; after that they are
			// frozen.
			if (!m_dependenciesCalculated)
			{
				m_bHasBlendState = 0 != m_stateBlock.BlendStateID;
				m_bHasDepthStencilState = 0 != m_stateBlock.DepthStencilStateID;
				m_bHasRasterizerState = 0 != m_stateBlock.RasterizerStateID;
			}

			if (m_bHasBlendState)
			{
				deps.Add(m_stateBlock.BlendStateID);
			}

			if (m_bHasDepthStencilState)
			{
				deps.Add(m_stateBlock.DepthStencilStateID);
			}

			if (m_bHasRasterizerState)
			{
				deps.Add(m_stateBlock.RasterizerStateID);
			}

			// Sampler and texture counts are recorded only on a full pass, so a call with
			// onlyExperimentModified set leaves m_dependenciesCalculated false.
			if (!onlyExperimentModified)
			{
				int numGSStates = 0;
				foreach (uint id in m_stateBlock.GeometrySamplerStateIDs)
				{
					if (id != 0)
					{
						deps.Add(id);
						++numGSStates;
					}
				}

				int numVSStates = 0;
				foreach (uint id in m_stateBlock.VertexSamplerStateIDs)
				{
					if (id != 0)
					{
						deps.Add(id);
						++numVSStates;
					}
				}

				int numPSStates = 0;
				foreach (uint id in m_stateBlock.PixelSamplerStateIDs)
				{
					if (id != 0)
					{
						deps.Add(id);
						++numPSStates;
					}
				}

				// Built from the original texture arrays, so texture overrides do not change the
				// dependency list.
				List<ID> textures = GetTextureIds();

				deps.AddRange(textures);

				if (!m_dependenciesCalculated)
				{
					m_numSamplerStateGS = numGSStates;
					m_numSamplerStateVS = numVSStates;
					m_numSamplerStatePS = numPSStates;
					// Includes the state, sampler and texture entries, which is the count
					// GotTheSubResources requires.
					m_numResources = deps.Count;
					m_dependenciesCalculated = true;
				}
			}

			return deps;
		}

		public override StateComponent[] GetComponents()
		{
			// With no loaded block, empty components are built so callers still receive six
			// non-null entries in a fixed order.
			if (m_stateBlock != null)
			{
				StartLoadingResources();
			}
			else
			{
				m_blendState = new BlendState10_0();
				m_depthStencilState = new DepthStencilState();
				m_rasterizerState = new RasterizerState();

				m_samplerStateGS = new SamplerStates("SamplerStateGS");
				m_samplerStateVS = new SamplerStates("SamplerStateVS");
				m_samplerStatePS = new SamplerStates("SamplerStatePS");
			}

			StateComponent[] s =
			{
				m_blendState,
				m_depthStencilState,
				m_rasterizerState,
				m_samplerStateGS,
				m_samplerStateVS,
				m_samplerStatePS
			};
			return s;
		}

		public override uint GetPrimitiveTopology()
		{
			return m_stateBlock.PrimitiveTopology;
		}

		protected override List<ID> GetRenderTargetIdsRaw()
		{
			List<ID> ret = new List<ID>(0);
			foreach (uint val in m_stateBlock.RenderTargetViews)
			{
				if (val != 0)
				{
					ret.Add(val);
				}
			}

			return ret;
		}

		public override ID GetDepthStencilBufferId()
		{
			ID id = 0;
			if (m_stateBlock != null)
			{
				id = m_stateBlock.DepthStencilViewID;
			}

			return id;
		}

		/// <summary>
		/// Blocks the calling thread until the data block callback fires and sets the event.
		/// </summary>
		public override Viewport GetViewport()
		{
			Viewport viewport;
			viewport.Width = 0;
			viewport.Height = 0;

			using (AutoResetEvent working = new AutoResetEvent(false))
			{
				List<ID> ids = new List<ID> { m_stateBlock.ViewPortsID };
				FrameDB.MrsCutie.GetDataBlocks(ids, new DataBlocksCallback((List<DataBlock> datablocks) =>
				{
					viewport = datablocks[0].MyLiaison.ConvertToViewportData();
					working.Set();
				}));
				working.WaitOne();
			}

			return viewport;
		}

		/// <summary>
		/// Reads the original arrays, so overridden views are not reported.
		/// </summary>
		public override List<ID> GetTextureIds()
		{
			List<ID> ret = new List<ID>(0);
			ExtractTexturesFromArray(m_originalRenderState.originalTexturesVS, ret);
			ExtractTexturesFromArray(m_originalRenderState.originalTexturesGS, ret);
			ExtractTexturesFromArray(m_originalRenderState.originalTexturesPS, ret);

			return ret;
		}

		public override List<ID> GetTextureSlotsAndIds(ShaderStage shaderStage)
		{
			List<ID> ret = new List<ID>(0);

			switch (shaderStage)
			{
				case ShaderStage.VS:
					CopyTexturesFromArray(m_originalRenderState.originalTexturesVS, ret);
					break;

				case ShaderStage.GS:
					CopyTexturesFromArray(m_originalRenderState.originalTexturesGS, ret);
					break;

				case ShaderStage.PS:
					CopyTexturesFromArray(m_originalRenderState.originalTexturesPS, ret);
					break;

				default:
					throw new ManagedException(MANAGED_ERROR_CLASS.STATE, MANAGED_RETURN.FAIL, "Shader stage is not supported.");
			}

			return ret;
		}

		/// <summary>
		/// Reads the current state block arrays, which may hold overrides, and returns one entry
		/// per stage even when the texture is in no slot there.
		/// </summary>
		public override List<ResourceSlots> GetTextureSlots(ID textureID)
		{
			string[] shaderTypes = { "VS", "GS", "PS" };
			// Get arrays corresponding to each shader type
			uint[][] shaderTypeIDs = { m_stateBlock.VertexShaderResourceIDs, m_stateBlock.GeometryShaderResourceIDs, m_stateBlock.PixelShaderResourceIDs };

			var results = new List<ResourceSlots>();

			for (uint i = 0; i < shaderTypes.Length; i++)
			{
				ResourceSlots resSlot = new ResourceSlots();
				resSlot.Name = shaderTypes[i];
				resSlot.Slots = new List<String>();

				// Find the slot the specified resource ID is in
				for (uint j = 0; j < shaderTypeIDs[i].Length; j++)
				{
					if ((ID)shaderTypeIDs[i][j] == textureID)
					{
						resSlot.Slots.Add(j.ToString());
					}
				}
				results.Add(resSlot);
			}

			return results;
		}

		public override List<ID> GetShaders()
		{
			return new List<ID> { GetVertexShader(), GetGeometryShader(), GetPixelShader() };
		}

		public override ID GetPixelShader()
		{
			return m_originalRenderState.pixelShader;
		}

		public override ID GetVertexShader()
		{
			return m_originalRenderState.vertexShader;
		}

		public override ID GetGeometryShader()
		{
			return m_originalRenderState.geometryShader;
		}

		public override ID GetHullShader()
		{
			return 0;
		}

		public override ID GetDomainShader()
		{
			return 0;
		}

		public override ID GetComputeShader()
		{
			// Compute shaders not supported in DX10
			return 0;
		}

		/// <summary>
		/// Index 0 is vertex, 1 geometry, 2 pixel, matching the order of GetShaders.
		/// </summary>
		public override void SetShaderAtPipelineStage(ID newShader, int index)
		{
			// Assuming the order of resource dependencies is the same as m_originalRenderState
			if (m_stateBlock != null)
			{
				switch (index)
				{
					case 0:
						// Written to the original state so ApplyComponentModifications copies it
						// into the block on save.
						m_originalRenderState.vertexShader = newShader;
						break;
					case 1:
						m_originalRenderState.geometryShader = newShader;
						break;
					case 2:
						m_originalRenderState.pixelShader = newShader;
						break;
					default:
						throw new ManagedException(MANAGED_ERROR_CLASS.STATE, MANAGED_RETURN.OUT_OF_RANGE, "Attempted to set shader at invalid pipeline stage index.");
				}
			}
			// Set even when no block is loaded.
			Dirty = true;
		}

		/// <summary>
		/// Create a resource view element that starts at the given mip level.
		/// </summary>
		/// <param name="orig">Original resource view</param>
		/// <param name="level">Maximum level to allow the texture to use</param>
		private Database.Elements.Resource CreateMipOverride(ID3D10ShaderResourceViewRsc orig, int level)
		{
			ID3D10ShaderResourceViewRsc resource = new ID3D10ShaderResourceViewRsc();
			resource.ParentID = orig.ParentID;
			resource.Pointer = orig.Pointer;
			resource.ResourceID = orig.ResourceID;
			resource.ViewDesc = new D3D10_SHADER_RESOURCE_VIEW_DESC();
			resource.ViewDesc.Format = orig.ViewDesc.Format;
			resource.ViewDesc.ViewDimension = orig.ViewDesc.ViewDimension;

			switch (orig.ViewDesc.ViewDimension)
			{
				case D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_TEXTURE1D:
					resource.ViewDesc.Texture1D = new D3D10_TEX1D_SRV();
					resource.ViewDesc.Texture1D.MipLevels = uint.MaxValue;
					resource.ViewDesc.Texture1D.MostDetailedMip = (uint)level;
					break;

				case D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_TEXTURE1DARRAY:
					resource.ViewDesc.Texture1DArray = new D3D10_TEX1D_ARRAY_SRV();
					// Array slice range is copied so the new view covers the same slices as the
					// original.
					resource.ViewDesc.Texture1DArray.ArraySize = orig.ViewDesc.Texture1DArray.ArraySize;
					resource.ViewDesc.Texture1DArray.FirstArraySlice = orig.ViewDesc.Texture1DArray.FirstArraySlice;
					resource.ViewDesc.Texture1DArray.MipLevels = uint.MaxValue;
					resource.ViewDesc.Texture1DArray.MostDetailedMip = (uint)level;
					break;

				case D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_TEXTURE2D:
					resource.ViewDesc.Texture2D = new D3D10_TEX2D_SRV();
					resource.ViewDesc.Texture2D.MipLevels = uint.MaxValue;
					resource.ViewDesc.Texture2D.MostDetailedMip = (uint)level;
					break;

				case D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_TEXTURE2DARRAY:
					resource.ViewDesc.Texture2DArray = new D3D10_TEX2D_ARRAY_SRV();
					resource.ViewDesc.Texture2DArray.ArraySize = orig.ViewDesc.Texture2DArray.ArraySize;
					resource.ViewDesc.Texture2DArray.FirstArraySlice = orig.ViewDesc.Texture2DArray.FirstArraySlice;
					resource.ViewDesc.Texture2DArray.MipLevels = uint.MaxValue;
					resource.ViewDesc.Texture2DArray.MostDetailedMip = (uint)level;
					break;

				case D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_TEXTURE3D:
					resource.ViewDesc.Texture3D = new D3D10_TEX3D_SRV();
					resource.ViewDesc.Texture3D.MipLevels = uint.MaxValue;
					resource.ViewDesc.Texture3D.MostDetailedMip = (uint)level;
					break;

				case D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_TEXTURECUBE:
					resource.ViewDesc.TextureCube = new D3D10_TEXCUBE_SRV();
					resource.ViewDesc.TextureCube.MipLevels = uint.MaxValue;
					resource.ViewDesc.TextureCube.MostDetailedMip = (uint)level;
					break;

				default:
					// Dimensions not listed reuse the original view unchanged.
					resource = orig;
					break;
			}

			byte[] serialized = DX10PayloadLoader.EncodeID3D10ShaderResourceViewRsc(resource);
			Database.Elements.Resource resourceElement = FrameDB.MrsCutie.CreateNewResource(61, (uint)serialized.Length, true);
			resourceElement.MyLiaison.FromBuffer(serialized, 61);
			return resourceElement;
		}

		/// <summary>
		/// Create a resource view element that starts at the given mip level.
		/// </summary>
		/// <param name="orig">Original resource view</param>
		/// <param name="level">Maximum level to allow the texture to use</param>
		private Database.Elements.Resource CreateMipOverride(ID3D10ShaderResourceView1Rsc orig, int level)
		{
			ID3D10ShaderResourceView1Rsc resource = new ID3D10ShaderResourceView1Rsc();
			resource.ParentID = orig.ParentID;
			resource.Pointer = orig.Pointer;
			resource.ResourceID = orig.ResourceID;
			resource.ViewDesc = new D3D10_SHADER_RESOURCE_VIEW_DESC1();
			resource.ViewDesc.Format = orig.ViewDesc.Format;
			resource.ViewDesc.ViewDimension = orig.ViewDesc.ViewDimension;

			switch (orig.ViewDesc.ViewDimension)
			{
				case D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_TEXTURE1D:
					resource.ViewDesc.Texture1D = new D3D10_TEX1D_SRV();
					resource.ViewDesc.Texture1D.MipLevels = uint.MaxValue;
					resource.ViewDesc.Texture1D.MostDetailedMip = (uint)level;
					break;

				case D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_TEXTURE1DARRAY:
					resource.ViewDesc.Texture1DArray = new D3D10_TEX1D_ARRAY_SRV();
					resource.ViewDesc.Texture1DArray.ArraySize = orig.ViewDesc.Texture1DArray.ArraySize;
					resource.ViewDesc.Texture1DArray.FirstArraySlice = orig.ViewDesc.Texture1DArray.FirstArraySlice;
					resource.ViewDesc.Texture1DArray.MipLevels = uint.MaxValue;
					resource.ViewDesc.Texture1DArray.MostDetailedMip = (uint)level;
					break;

				case D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_TEXTURE2D:
					resource.ViewDesc.Texture2D = new D3D10_TEX2D_SRV();
					resource.ViewDesc.Texture2D.MipLevels = uint.MaxValue;
					resource.ViewDesc.Texture2D.MostDetailedMip = (uint)level;
					break;

				case D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_TEXTURE2DARRAY:
					resource.ViewDesc.Texture2DArray = new D3D10_TEX2D_ARRAY_SRV();
					resource.ViewDesc.Texture2DArray.ArraySize = orig.ViewDesc.Texture2DArray.ArraySize;
					resource.ViewDesc.Texture2DArray.FirstArraySlice = orig.ViewDesc.Texture2DArray.FirstArraySlice;
					resource.ViewDesc.Texture2DArray.MipLevels = uint.MaxValue;
					resource.ViewDesc.Texture2DArray.MostDetailedMip = (uint)level;
					break;

				case D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_TEXTURE3D:
					resource.ViewDesc.Texture3D = new D3D10_TEX3D_SRV();
					resource.ViewDesc.Texture3D.MipLevels = uint.MaxValue;
					resource.ViewDesc.Texture3D.MostDetailedMip = (uint)level;
					break;

				case D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_TEXTURECUBE:
					resource.ViewDesc.TextureCube = new D3D10_TEXCUBE_SRV();
					resource.ViewDesc.TextureCube.MipLevels = uint.MaxValue;
					resource.ViewDesc.TextureCube.MostDetailedMip = (uint)level;
					break;

				case D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_TEXTURECUBEARRAY:
					resource.ViewDesc.TextureCubeArray = new D3D10_TEXCUBE_ARRAY_SRV1();
					resource.ViewDesc.TextureCubeArray.MipLevels = uint.MaxValue;
					resource.ViewDesc.TextureCubeArray.MostDetailedMip = (uint)level;
					resource.ViewDesc.TextureCubeArray.First2DArrayFace = orig.ViewDesc.TextureCubeArray.First2DArrayFace; 
					resource.ViewDesc.TextureCubeArray.NumCubes = orig.ViewDesc.TextureCubeArray.NumCubes;
					break;

				default:
					resource = orig;
					break;
			}

			byte[] serialized = DX10PayloadLoader.EncodeID3D10ShaderResourceView1Rsc(resource);
			Database.Elements.Resource resourceElement = FrameDB.MrsCutie.CreateNewResource(71, (uint)serialized.Length, true);
			resourceElement.MyLiaison.FromBuffer(serialized, 71);
			return resourceElement;
		}

		/// <summary>
		/// Only pixel shader slots are replaced, and only on override set 0, the playback set.
		/// </summary>
		public override void SetMaxMipLevel(ID textureID, int level)
		{
			// find the corresponding texture view resource
			if (!m_textureMipOverrides.TryGetValue(textureID, out var val))
			{
				val = new Dictionary<int, ID>();
				m_textureMipOverrides[textureID] = val;
			}

			if (!val.TryGetValue(level, out var mipResourceId))
			{
				// we didn't make it, so create on and cache it off
				DX10PayloadLoader.Resource resView = m_textureViews[textureID];
				Database.Elements.Resource resourceElement;

				// The view is either the base or the "1" resource view type; each has its own
				// encoder and element type.
				if (resView.GetType() == typeof(ID3D10ShaderResourceViewRsc))
					resourceElement = CreateMipOverride((ID3D10ShaderResourceViewRsc)resView, level);
				else
					resourceElement = CreateMipOverride((ID3D10ShaderResourceView1Rsc)resView, level);

				FrameDB.MrsCutie.CommitCreatedElement(resourceElement);
				mipResourceId = resourceElement.Id;
				val[level] = mipResourceId;
			}

			ActiveOverrides overrides = m_activeOverrides[0];
			bool bFound = false;

			// Every pixel shader slot holding this texture is replaced, not only the first.
			for (int i = 0; i < m_originalRenderState.originalTexturesPS.Length; ++i)
			{
				if (textureID == (ID)m_originalRenderState.originalTexturesPS[i])
				{
					overrides.ReplaceTextureView(i, mipResourceId);
					bFound = true;
				}
			}

			// Nothing is marked dirty when the texture is not bound to the pixel shader.
			if (bFound)
				Dirty = true;
		}

		public override void PropertyValueChanged()
		{
			bool changed = false;

			// Only components cloned during loading can carry edits worth writing back.
			if (m_cloneBlendRsc != null)
			{
				m_cloneBlendRsc.MyLiaison.Dirty = true;
				changed = true;
			}

			if (m_cloneDepthStencilRsc != null)
			{
				m_cloneDepthStencilRsc.MyLiaison.Dirty = true;
				changed = true;
			}

			if (m_cloneRasterizerRsc != null)
			{
				m_cloneRasterizerRsc.MyLiaison.Dirty = true;
				changed = true;
			}

			if (changed)
				Dirty = true;	// enough components were changed that we want to have the stateblock rewrite the database entry
		}

		protected override void GotTheSubResources(List<Database.Elements.Resource> resources)
		{
			// the thing is, we didn't always store this in the packet.
			if (resources.Count != m_numResources)
			{
				throw new ManagedException(MANAGED_ERROR_CLASS.STATE, (MANAGED_RETURN)90, "Don't know how to deal with incomplete state blocks");
			}

			int index = 0;
			if (m_bHasBlendState)
			{
				ExtractBlendState(((Resource)resources[index++].MyLiaison).ResourcePayload);
			}

			if (m_bHasDepthStencilState)
			{
				ExtractDepthStencilState(((Resource)resources[index++].MyLiaison).ResourcePayload);
			}

			if (m_bHasRasterizerState)
			{
				ExtractRasterizerState(((Resource)resources[index++].MyLiaison).ResourcePayload);
			}

			// Each sampler container is created before its entries are filled, and the loops
			// consume exactly the counts recorded earlier.
			ExtractGeometrySamplerState();
			for (int i = 0; i < m_numSamplerStateGS; ++i)
			{
				ExtractGeometrySamplerState(i, ((Resource)resources[index++].MyLiaison).ResourcePayload);
			}

			ExtractVertexSamplerState();
			for (int i = 0; i < m_numSamplerStateVS; ++i)
			{
				ExtractVertexSamplerState(i, ((Resource)resources[index++].MyLiaison).ResourcePayload);
			}

			ExtractPixelSamplerState();
			for (int i = 0; i < m_numSamplerStatePS; ++i)
			{
				ExtractPixelSamplerState(i, ((Resource)resources[index++].MyLiaison).ResourcePayload);
			}

			// The remaining resources are the textures/views
			while (index < resources.Count)
			{
				Database.Elements.Resource res = resources[index++];
				DX10PayloadLoader.Resource rscPayload = ((Resource)res.MyLiaison).ResourcePayload;
				lock (m_textureViews)
					m_textureViews[res.Id] = rscPayload;
			}

			m_loadedSubStates = true;
		}

		private void ExtractBlendState(DX10PayloadLoader.Resource res)
		{
			// if we have anything overridden, don't touch it.
			if (m_blendState != null) return;

			if (res != null)
			{
				// The resource is either the base or the "1" blend state type, which need
				// different components.
				if (res.GetType() == typeof(ID3D10BlendStateRsc))
				{
					BlendState10_0 bs = new BlendState10_0();
					m_cloneBlendRsc = bs.PopulateFromLoader((ID3D10BlendStateRsc)res);
					m_blendState = bs;
				}
				else
				{
					BlendState10_1 bs = new BlendState10_1();
					m_cloneBlendRsc = bs.PopulateFromLoader((ID3D10BlendState1Rsc)res);
					m_blendState = bs;
				}

				// The block now points at the clone, so a saved block references the editable copy
				// rather than the captured state.
				m_stateBlock.BlendStateID = m_cloneBlendRsc.Id;
			}
			else
			{
				// A null resource still yields a component so GetComponents never returns a null
				// blend entry.
				m_blendState = new BlendStateBase();
			}
		}

		private void ExtractDepthStencilState(DX10PayloadLoader.Resource res)
		{
			// if we have anything overridden, don't touch it.
			if (m_depthStencilState != null) return;

			DepthStencilState dss = new DepthStencilState();
			m_depthStencilState = dss;

			if (res != null)
			{
				ID3D10DepthStencilStateRsc dsstate = (ID3D10DepthStencilStateRsc)res;
				m_cloneDepthStencilRsc = dss.PopulateFromLoader(dsstate);
				// As with blend state, the block is re-pointed at the editable clone.
				m_stateBlock.DepthStencilStateID = m_cloneDepthStencilRsc.Id;
			}
		}

		private void ExtractRasterizerState(DX10PayloadLoader.Resource res)
		{
			// if we have anything overridden, don't touch it.
			if (m_rasterizerState != null) return;

			RasterizerState rs = new RasterizerState();
			m_rasterizerState = rs;

			if (res != null)
			{
				ID3D10RasterizerStateRsc rast = (ID3D10RasterizerStateRsc)res;
				m_cloneRasterizerRsc = rs.PopulateFromLoader(rast);
				// As with blend state, the block is re-pointed at the editable clone.
				m_stateBlock.RasterizerStateID = m_cloneRasterizerRsc.Id;
			}
		}

		private void ExtractVertexSamplerState()
		{
			// if we have anything overridden, don't touch it.
			if (m_samplerStateVS != null) return;

			m_samplerStateVS = new SamplerStates("SamplerStateVS");
		}

		private void ExtractVertexSamplerState(int i, DX10PayloadLoader.Resource res)
		{
			if (res != null)
			{
				m_samplerStateVS.PopulateFromLoader(i, res);
			}
		}

		private void ExtractGeometrySamplerState()
		{
			// if we have anything overridden, don't touch it.
			if (m_samplerStateGS != null) return;

			m_samplerStateGS = new SamplerStates("SamplerStateGS");
		}

		private void ExtractGeometrySamplerState(int i, DX10PayloadLoader.Resource res)
		{
			if (res != null)
			{
				m_samplerStateGS.PopulateFromLoader(i, res);
			}
		}

		private void ExtractPixelSamplerState()
		{
			// if we have anything overridden, don't touch it.
			if (m_samplerStatePS != null) return;

			m_samplerStatePS = new SamplerStates("SamplerStatePS");
		}

		private void ExtractPixelSamplerState(int i, DX10PayloadLoader.Resource res)
		{
			if (res != null)
			{
				m_samplerStatePS.PopulateFromLoader(i, res);
			}
		}

		/// <summary>
		/// Resets the fields that overrides may touch back to the originals before reapplying
		/// overrides, so a disabled override no longer takes effect.
		/// </summary>
		private void ApplyComponentModifications()
		{
			// Due to structural changes in stateblocks the lists may have been trimmed.
			// replace these again at the last moment
			m_stateBlock.PixelShaderResourceIDs = m_originalRenderState.originalTexturesPS;

			// And certain other values are not editable.
			m_stateBlock.GeometryShaderID = m_originalRenderState.geometryShader;
			m_stateBlock.VertexShaderID = m_originalRenderState.vertexShader;
			m_stateBlock.PixelShaderID = m_originalRenderState.pixelShader;
			m_stateBlock.ScissorRectsID = m_originalRenderState.scissorRects;
			m_stateBlock.ProcessingOptionsFlags = m_originalRenderState.optionsFlags;

			// apply overrides for playback
			for (int i = 0; i < m_activeOverrides.Length; ++i)
			{
				m_activeOverrides[i].ApplyOverrides(m_stateBlock, m_originalRenderState);
			}
		}

		private void SaveOriginalRenderingStates()
		{
			m_originalRenderState = new OriginalRenderState(m_stateBlock);
		}

		protected override DX1x.State.ActiveOverridesBase GetActiveOverride(int index)
		{
			return m_activeOverrides[index];
		}

		public override List<ConstantBufferInfo> GetConstantBufferInfo(ShaderStage shaderStage)
		{
			List<ConstantBufferInfo> ret = null;
			if (m_stateBlock != null)
			{
				switch (shaderStage)
				{
					case ShaderStage.PS:
						ret = CreateConstantBufferInfoList(m_stateBlock.PixelShaderConstantBuffersIDs);
						break;

					case ShaderStage.GS:
						ret = CreateConstantBufferInfoList(m_stateBlock.GeometryShaderConstantBuffersIDs);
						break;

					case ShaderStage.VS:
						ret = CreateConstantBufferInfoList(m_stateBlock.VertexShaderConstantBuffersIDs);
						break;

					default:
						throw new ManagedException(MANAGED_ERROR_CLASS.STATE, MANAGED_RETURN.FAIL, "Shader stage is not supported.");
				}
			}

			return ret;
		}

		/// <summary>
		/// The name is the slot index and zero IDs still advance it; for example {0, 5, 7} yields
		/// names "1" and "2".
		/// </summary>
		private static List<ConstantBufferInfo> CreateConstantBufferInfoList(uint[] ConstantBufferIDs)
		{
			List<ConstantBufferInfo> ret = new List<ConstantBufferInfo>();
			int i = 0;
			foreach (uint id in ConstantBufferIDs)
			{
				if (id != 0)
				{
					ConstantBufferInfo cbInfo = new ConstantBufferInfo();
					cbInfo.id = id;
					cbInfo.type = ConstantBufferType.MIXED;
					cbInfo.name = i.ToString();
					ret.Add(cbInfo);
				}
				i++;
			}
			return ret;
		}

		/// <summary>
		/// Unlike the other lists, zero IDs are kept here so positions line up with the strides and
		/// offsets.
		/// </summary>
		public override ID[] GetVertexBufferIDs()
		{
			var IDs = m_stateBlock.VertexBufferIDs.Select(num => new ID() { value = num });
			return IDs.ToArray();
		}

		public override uint[] GetVertexBufferStrides()
		{
			return m_stateBlock.VertexBufferStrides;
		}

		public override uint[] GetVertexBufferOffsets()
		{
			return m_stateBlock.VertexBufferOffsets;
		}

		public override ID GetIndexBufferID()
		{
			return m_stateBlock.IndexBufferID;
		}

		public override uint GetIndexBufferBitSize()
		{
			// Any other format is reported as 32 bit.
			if (m_stateBlock.Format == 57)
			{
				// 57 is a 16 bit index buffer
				return 16;
			}

			return 32;
		}

		public override uint GetIndexBufferOffset()
		{
			return m_stateBlock.Offset;
		}

		public override Topology GetTopology()
		{
			uint primitiveTopology = m_stateBlock.PrimitiveTopology;
			// Patch lists map onto consecutive Topology values starting after 11; for example 33
			// gives 1 and Topology 12, and 64 gives 32 and Topology 43.
			if ((primitiveTopology >= 33 /*D3D_PRIMITIVE_TOPOLOGY_1_CONTROL_POINT_PATCHLIST*/) &&
				(primitiveTopology <= 64 /*D3D11_PRIMITIVE_TOPOLOGY_32_CONTROL_POINT_PATCHLIST*/))
			{
				uint patchListNumKnownEnum = (primitiveTopology - 33 /*D3D_PRIMITIVE_TOPOLOGY_1_CONTROL_POINT_PATCHLIST*/) + 1;
				return (Topology)(11u + patchListNumKnownEnum);
			}

			switch(primitiveTopology)
			{
				case (uint)D3D_PRIMITIVE_TOPOLOGY.D3D_PRIMITIVE_TOPOLOGY_POINTLIST:
					return Topology.D3DPT_POINTLIST;
				case (uint)D3D_PRIMITIVE_TOPOLOGY.D3D_PRIMITIVE_TOPOLOGY_LINELIST:
					return Topology.D3DPT_LINELIST;
				case (uint)D3D_PRIMITIVE_TOPOLOGY.D3D_PRIMITIVE_TOPOLOGY_LINESTRIP:
					return Topology.D3DPT_LINESTRIP;
				case (uint)D3D_PRIMITIVE_TOPOLOGY.D3D_PRIMITIVE_TOPOLOGY_TRIANGLELIST:
					return Topology.D3DPT_TRIANGLELIST;
				case (uint)D3D_PRIMITIVE_TOPOLOGY.D3D_PRIMITIVE_TOPOLOGY_TRIANGLESTRIP:
					return Topology.D3DPT_TRIANGLESTRIP;
				case (uint)D3D_PRIMITIVE_TOPOLOGY.D3D_PRIMITIVE_TOPOLOGY_LINELIST_ADJ:
					return Topology.D3DPT_LINELIST_ADJ;
				case (uint)D3D_PRIMITIVE_TOPOLOGY.D3D_PRIMITIVE_TOPOLOGY_LINESTRIP_ADJ:
					return Topology.D3DPT_LINESTRIP_ADJ;
				case (uint)D3D_PRIMITIVE_TOPOLOGY.D3D_PRIMITIVE_TOPOLOGY_TRIANGLELIST_ADJ:
					return Topology.D3DPT_TRIANGLELIST_ADJ;
				case (uint)D3D_PRIMITIVE_TOPOLOGY.D3D_PRIMITIVE_TOPOLOGY_TRIANGLESTRIP_ADJ:
					return Topology.D3DPT_TRIANGLESTRIP_ADJ;
				default:
					return Topology.D3DPT_UNKNOWN;
			}
		}

		public override ID GetInputLayout()
		{
			return new ID() { value = m_stateBlock.InputLayoutID };
		}

		/// <summary>
		/// Replaces both shared caches, so every State instance loses its cached mip views and
		/// texture views at once.
		/// </summary>
		public static void CleanUp()
		{
			m_textureMipOverrides = new Dictionary<ID, Dictionary<int, ID>>();
			m_textureViews = new Dictionary<ID, DX10PayloadLoader.Resource>();
		}
	}
}
