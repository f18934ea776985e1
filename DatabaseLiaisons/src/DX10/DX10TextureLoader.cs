using System;
using System.Collections.Generic;
using ThreeD;
using DBCommon;
using Database.Elements;

namespace Database.Liaisons.DX10
{
	/// <summary>
	/// A loader for a texture resource in the DX10 file format. This loader is not to be
	/// confused with the DirectXTextureLoader that works with legacy ERG Type 0 texture
	/// resources. The DX10TextureLoader uses the "DX10" file format, which uses D3D10
	/// structures and enums to specify texture properties.
	/// </summary>
	public class DX10TextureLoader : TextureLoader
	{
		/// <summary>
		/// Constructor. Initiates an asynchronous loding operation. Instantiate the object with 
		/// this constructor, add to the database, then access via the object's fields when the 
		/// load completes.
		/// </summary>
		/// <param name="ergId">The ERG containing the resource. The parameter can be <c>0</c> if
		///	the caller is confident that all patches to the resource have already been applied.</param>
		/// <param name="textureID">The ID of the texture resource to load and consolidate. This
		/// is the ID of an ID3D10ShaderResourceViewRsc.</param>
		/// <remarks>Before calling this constructor, the caller <b>must</b> first call 
		/// <see cref="Loader.NoteOutstandingLoad"/>. The reason is because a completion
		/// announcement might not actually be made before the constructor returns.</remarks>
		public DX10TextureLoader(ID ergId, ID textureID, TextureLoaderCallback loadCompleteCallback) :
			base(ergId, textureID, loadCompleteCallback)
		{
			// Load the resource...
			BeginWork();
		}

		/// <summary>
		/// Begins the loader's hierarchy of asynchronous work.
		/// </summary>
		private void BeginWork()
		{
			// Get the shader resource and iterate
			List<ID> resourceIds = new List<ID>(1);
			// The list holds exactly one ID, so the callback receives a single resource and reads
			// only index 0.
			resourceIds.Add(m_elementId);
			// The handle is kept in m_currentOperation, which presumably lets Cancel stop the
			// pending request; each later step overwrites it with the newest request.
			m_currentOperation = FrameDB.MrsCutie.GetResources(resourceIds,
				new ResourcesCallback(GotTheShaderResource));
		}

		/// <summary>
		/// Completes the loading operation. Retrieves the specific texture resource
		/// type required.
		/// </summary>
		/// <param name="resources">The list of resources. There should be only one
		/// item in the list.</param>
		private void GotTheShaderResource(List<Elements.Resource> resources)
		{
			// The list is assumed to hold at least one entry; an empty list throws here before any
			// type check can abandon the load.
			Resource rsc = (Resource)resources[0].MyLiaison;
			Type payloadType = rsc.ResourcePayload.GetType();

			// What kind of resource is it?
			if (payloadType == typeof(DX10PayloadLoader.ID3D10ShaderResourceViewRsc))
			{
				// The older view payload keeps a view description of a different type, so it is
				// copied one member at a time into the DESC1 layout. The DESC1-only cube-array
				// member is left at its default.
				DX10PayloadLoader.ID3D10ShaderResourceViewRsc shaderView = 
					(DX10PayloadLoader.ID3D10ShaderResourceViewRsc)rsc.ResourcePayload;

				// Copy the view desc
				List<ID> resourceIds = new List<ID>(1) { shaderView.ResourceID };
				// The texture request is issued before m_srvDesc is filled in. This only works if
				// the callback cannot run before this method returns.
				m_currentOperation = FrameDB.MrsCutie.GetResources(resourceIds,
					new ResourcesCallback(GotTheTextureResource));

				m_srvDesc = new DX10PayloadLoader.D3D10_SHADER_RESOURCE_VIEW_DESC1();
				m_srvDesc.Buffer = shaderView.ViewDesc.Buffer;
				m_srvDesc.Format = shaderView.ViewDesc.Format;
				m_srvDesc.Texture1D = shaderView.ViewDesc.Texture1D;
				m_srvDesc.Texture1DArray = shaderView.ViewDesc.Texture1DArray;
				m_srvDesc.Texture2D = shaderView.ViewDesc.Texture2D;
				m_srvDesc.Texture2DArray = shaderView.ViewDesc.Texture2DArray;
				m_srvDesc.Texture2DMS = shaderView.ViewDesc.Texture2DMS;
				m_srvDesc.Texture2DMSArray = shaderView.ViewDesc.Texture2DMSArray;
				m_srvDesc.Texture3D = shaderView.ViewDesc.Texture3D;
				m_srvDesc.TextureCube = shaderView.ViewDesc.TextureCube;
				m_srvDesc.ViewDimension = shaderView.ViewDesc.ViewDimension;
			}
			else if (payloadType == typeof(DX10PayloadLoader.ID3D10ShaderResourceView1Rsc))
			{
				DX10PayloadLoader.ID3D10ShaderResourceView1Rsc shaderView = 
					(DX10PayloadLoader.ID3D10ShaderResourceView1Rsc)rsc.ResourcePayload;

				// Copy the view desc
				List<ID> resourceIds = new List<ID>(1) { shaderView.ResourceID };
				m_currentOperation = FrameDB.MrsCutie.GetResources(resourceIds,
					new ResourcesCallback(GotTheTextureResource));
				// The DESC1 payload already has the target layout, so it is assigned whole.
				m_srvDesc = shaderView.ViewDesc;
			}
			else
			{
				// Don't know what kind of resource this is
				m_abandoned = true;
				// An unrecognized view type stops the chain here, and no texture request is
				// issued.
				Cancel();
				return;
			}
		}

		/// <summary>
		/// Completes the loading operation. Gets the texture resource and initiates loading
		/// of needed data blocks.
		/// </summary>
		/// <param name="resources">The list of resources. There should be only one
		/// item in the list.</param>
		private void GotTheTextureResource(List<Elements.Resource> resources)
		{
			m_texResource = resources[0];

			// Get the first data block
			List<ID> dataBlockIds = new List<ID>(1);
			Resource rsc = (Resource)m_texResource.MyLiaison;
			m_resourceType = rsc.ResourcePayload.GetType();

			// A 1D texture is tagged TwoD, so it is still converted to bitmaps later; only Binary
			// skips that step.
			if (m_resourceType == typeof(DX10PayloadLoader.ID3D10Texture1DRsc))
			{
				m_texType = TextureType.TwoD;
				DX10PayloadLoader.ID3D10Texture1DRsc tex = (DX10PayloadLoader.ID3D10Texture1DRsc)rsc.ResourcePayload;
				dataBlockIds.Add(tex.DataID);
				m_desc1D = tex.Desc;
			}
			else if (m_resourceType == typeof(DX10PayloadLoader.ID3D10Texture2DRsc))
			{
				m_texType = TextureType.TwoD;
				DX10PayloadLoader.ID3D10Texture2DRsc tex = (DX10PayloadLoader.ID3D10Texture2DRsc)rsc.ResourcePayload;
				dataBlockIds.Add(tex.DataID);
				m_desc2D = tex.Desc;
			}
			else if (m_resourceType == typeof(DX10PayloadLoader.ID3D10Texture3DRsc))
			{
				// Only a 3D texture is tagged Volume. The Volume, TwoD or Binary tag only decides
				// whether the data is turned into bitmaps, while CreateTexture branches on the
				// view dimension instead.
				m_texType = TextureType.Volume;
				DX10PayloadLoader.ID3D10Texture3DRsc tex = (DX10PayloadLoader.ID3D10Texture3DRsc)rsc.ResourcePayload;
				dataBlockIds.Add(tex.DataID);
				m_desc3D = tex.Desc;
			}
			else if (m_resourceType == typeof(DX10PayloadLoader.ID3D10BufferRsc))
			{
				// Buffer, vertex buffer, or stream output
				m_texType = TextureType.Binary;
				// A buffer is tagged Binary so that its bytes are kept raw and never converted to
				// bitmaps.
				DX10PayloadLoader.ID3D10BufferRsc buf = (DX10PayloadLoader.ID3D10BufferRsc)rsc.ResourcePayload;
				dataBlockIds.Add(buf.DataID);
				m_descBuffer = buf.Desc;
			}
			else
			{
				// Don't know what this resource is
				m_abandoned = true;
				// An unknown texture payload abandons the load before any data block is requested.
				Cancel();
				return;
			}

			// Apply current patch if not bypassed
			if (m_ergId == 0)
			{
				// Get data block
				m_currentOperation = FrameDB.MrsCutie.GetDataBlocks(dataBlockIds,
					   new DataBlocksCallback(GotTheTextureDataBlock));
			}
			else
			{
				// Let a medic apply the current patch
				m_medic = new Medic(m_ergId, dataBlockIds[0],
					resources[0].Id, 0u, -1,
					new MedicCallback(GotTheTextureDataBlockMedic), null);
			}
		}

		/// <summary>
		/// Completes the loading operation. Sets the decompressed bitmap collection for
		/// easy access and initiates loading of texture file data.
		/// </summary>
		/// <param name="dataBlock">The list of data blocks. There should be only one
		/// item in the list.</param>
		private void GotTheTextureDataBlock(List<Elements.DataBlock> dataBlock)
		{
			// A single data block ID was requested, so only the first entry is read.
			Elements.DataBlock db = dataBlock[0];
			Data data = (Data)db.MyLiaison;

			// Convert the texture data into a collection of bitmaps.
			// Caller could do this after the completion announcement, but this
			// way will only deflate the resource once and save time loading
			// other elements. Don't deflate a raw data buffer.
			if (m_texType != TextureType.Binary)
			{
				// This runs before AnnounceCompletion so that callbacks already see m_bitmaps
				// filled in.
				m_bitmaps = data.ConvertTextureToBitmapCollection(m_texResource.MyLiaison, false);
			}

			// Fill fields
			DX10PayloadLoader.GenData gen = (DX10PayloadLoader.GenData)data.GetPayloadData();
			// m_rawData must be set before AnnounceCompletion, because CreateTexture reads it.
			m_rawData = gen.Data;
			AnnounceCompletion();

			// Tell database to clean up
			List<ID> garbage = new List<ID>() { m_texResource.Id, db.Id };
			// AllDone runs after the announcement so the resource and the block stay live while
			// completion handlers run.
			FrameDB.MrsCutie.AllDone(garbage);
		}

		/// <summary>
		/// Completes the loading operation. Applies a patch to the data buffer.
		/// </summary>
		/// <param name="medicObject">The medic object used to patch the file
		/// data buffer.</param>
		/// <param name="patchedUpBuffer">The file data buffer after patching.</param>
		/// <param name="param">Unused.</param>
		private void GotTheTextureDataBlockMedic(Medic medicObject, byte[] patchedUpBuffer,
			object param)
		{
			// On the patched path there is no bitmap conversion and no AllDone call, so m_bitmaps
			// stays unset here.
			m_rawData = patchedUpBuffer;
			AnnounceCompletion();
		}

		/// <summary>
		/// Creates a <see cref="Texture"/> from the raw data.
		/// </summary>
		/// <param name="device">The Direct3D device used to create the texture.</param>
		/// <returns>The created texture.</returns>
		public override Texture CreateTexture(ThreeDDevice device)
		{
			// When the view dimension matches no branch below, the method returns null.
			Texture texture = null;
			// The branch follows the view's dimension, not the resource payload type. Each branch
			// assumes the matching m_desc1D, 2D, 3D or Buffer field was set by
			// GotTheTextureResource; otherwise it reads a default struct.
			if (m_srvDesc.ViewDimension == DX10PayloadLoader.D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_TEXTURE1D)
			{
				// 1D
				TextureDesc1D raw;
				raw.ArraySize = (int)m_desc1D.ArraySize;
				raw.Format = (int)m_desc1D.Format;
				raw.MipLevels = (int)m_desc1D.MipLevels;
				raw.Width = (int)m_desc1D.Width;
				raw.SRVDimension = (int)m_srvDesc.ViewDimension;
				raw.SRVFormat = (int)m_srvDesc.Format;
				raw.SRVMostDetailedMip = (int)m_srvDesc.Texture1D.MostDetailedMip;
				// A single 1D view has no array slice, so the first slice is fixed at 0.
				raw.SRVFirstArraySlice = 0;
				texture = device.Manager.CreateTexture(m_rawData, raw);
			}
			else if (m_srvDesc.ViewDimension == DX10PayloadLoader.D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_TEXTURE1DARRAY)
			{
				// 1D
				TextureDesc1D raw;
				raw.ArraySize = (int)m_desc1D.ArraySize;
				raw.Format = (int)m_desc1D.Format;
				raw.MipLevels = (int)m_desc1D.MipLevels;
				raw.Width = (int)m_desc1D.Width;
				raw.SRVDimension = (int)m_srvDesc.ViewDimension;
				raw.SRVFormat = (int)m_srvDesc.Format;
				raw.SRVMostDetailedMip = (int)m_srvDesc.Texture1DArray.MostDetailedMip;
				raw.SRVFirstArraySlice = (int)m_srvDesc.Texture1DArray.FirstArraySlice;
				texture = device.Manager.CreateTexture(m_rawData, raw);
			}
			else if (m_srvDesc.ViewDimension == DX10PayloadLoader.D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_TEXTURE2D)
			{
				// 2D
				TextureDesc2D raw;
				raw.Width = (int)m_desc2D.Width;
				raw.Height = (int)m_desc2D.Height;
				raw.Format = (int)m_desc2D.Format;
				raw.MipLevels = (int)m_desc2D.MipLevels;
				raw.SampleCount = (int)m_desc2D.SampleDesc.Count;
				raw.SampleQuality = (int)m_desc2D.SampleDesc.Quality;
				raw.ArraySize = (int)m_desc2D.ArraySize;
				raw.MiscFlags = (int)m_desc2D.MiscFlags;

				raw.SRVDimension = (int)m_srvDesc.ViewDimension;
				raw.SRVFormat = (int)m_srvDesc.Format;
				raw.SRVMostDetailedMip = (int)m_srvDesc.Texture2D.MostDetailedMip;
				raw.SRVFirstArraySlice = 0;
				raw.SRVNumCubes = 0;
				raw.SRVFirst2DArrayFace = 0;
				
				texture = device.Manager.CreateTexture(m_rawData, raw);
			}
			else if (m_srvDesc.ViewDimension == DX10PayloadLoader.D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_TEXTURE2DMS)
			{
				// 2D
				TextureDesc2D raw;
				raw.Width = (int)m_desc2D.Width;
				raw.Height = (int)m_desc2D.Height;
				raw.Format = (int)m_desc2D.Format;
				raw.MipLevels = (int)m_desc2D.MipLevels;
				raw.SampleCount = (int)m_desc2D.SampleDesc.Count;
				raw.SampleQuality = (int)m_desc2D.SampleDesc.Quality;
				raw.ArraySize = (int)m_desc2D.ArraySize;
				raw.MiscFlags = (int)m_desc2D.MiscFlags;

				raw.SRVDimension = (int)m_srvDesc.ViewDimension;
				raw.SRVFormat = (int)m_srvDesc.Format;
				// Multisampled views have no mip range, so the most detailed mip is fixed at 0.
				raw.SRVMostDetailedMip = 0;
				raw.SRVFirstArraySlice = 0;
				raw.SRVNumCubes = 0;
				raw.SRVFirst2DArrayFace = 0;

				texture = device.Manager.CreateTexture(m_rawData, raw);
			}
			else if (m_srvDesc.ViewDimension == DX10PayloadLoader.D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_TEXTURE2DMSARRAY)
			{
				// 2D
				TextureDesc2D raw;
				raw.Width = (int)m_desc2D.Width;
				raw.Height = (int)m_desc2D.Height;
				raw.Format = (int)m_desc2D.Format;
				raw.MipLevels = (int)m_desc2D.MipLevels;
				raw.SampleCount = (int)m_desc2D.SampleDesc.Count;
				raw.SampleQuality = (int)m_desc2D.SampleDesc.Quality;
				raw.ArraySize = (int)m_desc2D.ArraySize;
				raw.MiscFlags = (int)m_desc2D.MiscFlags;

				raw.SRVDimension = (int)m_srvDesc.ViewDimension;
				raw.SRVFormat = (int)m_srvDesc.Format;
				raw.SRVFirstArraySlice = (int)m_srvDesc.Texture2DMSArray.FirstArraySlice;
				raw.SRVMostDetailedMip = 0;
				raw.SRVNumCubes = 0;
				raw.SRVFirst2DArrayFace = 0;

				texture = device.Manager.CreateTexture(m_rawData, raw);
			}
			else if (m_srvDesc.ViewDimension == DX10PayloadLoader.D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_TEXTURE2DARRAY)
			{
				// 2D
				TextureDesc2D raw;
				raw.Width = (int)m_desc2D.Width;
				raw.Height = (int)m_desc2D.Height;
				raw.Format = (int)m_desc2D.Format;
				raw.MipLevels = (int)m_desc2D.MipLevels;
				raw.SampleCount = (int)m_desc2D.SampleDesc.Count;
				raw.SampleQuality = (int)m_desc2D.SampleDesc.Quality;
				raw.ArraySize = (int)m_desc2D.ArraySize;
				raw.MiscFlags = (int)m_desc2D.MiscFlags;

				raw.SRVDimension = (int)m_srvDesc.ViewDimension;
				raw.SRVFormat = (int)m_srvDesc.Format;
				raw.SRVMostDetailedMip = (int)m_srvDesc.Texture2DArray.MostDetailedMip;
				raw.SRVFirstArraySlice = (int)m_srvDesc.Texture2DArray.FirstArraySlice;
				raw.SRVNumCubes = 0;
				raw.SRVFirst2DArrayFace = 0;

				texture = device.Manager.CreateTexture(m_rawData, raw);
			}
			else if (m_srvDesc.ViewDimension == DX10PayloadLoader.D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_TEXTURE3D)
			{
				// Volume
				TextureDesc3D raw;
				raw.Width = (int)m_desc3D.Width;
				raw.Height = (int)m_desc3D.Height;
				raw.Depth = (int)m_desc3D.Depth;
				raw.Format = (int)m_desc3D.Format;
				raw.MipLevels = (int)m_desc3D.MipLevels;

				raw.SRVDimension = (int)m_srvDesc.ViewDimension;
				raw.SRVFormat = (int)m_srvDesc.Format;
				raw.SRVMostDetailedMip = (int)m_srvDesc.Texture3D.MostDetailedMip;

				texture = device.Manager.CreateTexture(m_rawData, raw);
			}
			else if (m_srvDesc.ViewDimension == DX10PayloadLoader.D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_TEXTURECUBE)
			{
				// 2D
				TextureDesc2D raw;
				// A cube view goes through the 2D description. ArraySize and MiscFlags come from
				// the 2D texture desc, which carries the cube faces.
				raw.Width = (int)m_desc2D.Width;
				raw.Height = (int)m_desc2D.Height;
				raw.Format = (int)m_desc2D.Format;
				raw.MipLevels = (int)m_desc2D.MipLevels;
				raw.SampleCount = (int)m_desc2D.SampleDesc.Count;
				raw.SampleQuality = (int)m_desc2D.SampleDesc.Quality;
				raw.ArraySize = (int)m_desc2D.ArraySize;
				raw.MiscFlags = (int)m_desc2D.MiscFlags;

				raw.SRVDimension = (int)m_srvDesc.ViewDimension;
				raw.SRVFormat = (int)m_srvDesc.Format;
				raw.SRVMostDetailedMip = (int)m_srvDesc.TextureCube.MostDetailedMip;
				raw.SRVFirstArraySlice = 0;
				raw.SRVNumCubes = 0;
				raw.SRVFirst2DArrayFace = 0;

				texture = device.Manager.CreateTexture(m_rawData, raw);
			}
			else if (m_srvDesc.ViewDimension == DX10PayloadLoader.D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_TEXTURECUBEARRAY)
			{
				// 2D
				TextureDesc2D raw;
				raw.Width = (int)m_desc2D.Width;
				raw.Height = (int)m_desc2D.Height;
				raw.Format = (int)m_desc2D.Format;
				raw.MipLevels = (int)m_desc2D.MipLevels;
				raw.SampleCount = (int)m_desc2D.SampleDesc.Count;
				raw.SampleQuality = (int)m_desc2D.SampleDesc.Quality;
				raw.ArraySize = (int)m_desc2D.ArraySize;
				raw.MiscFlags = (int)m_desc2D.MiscFlags;

				raw.SRVDimension = (int)m_srvDesc.ViewDimension;
				raw.SRVFormat = (int)m_srvDesc.Format;
				// TextureCubeArray only exists in the DESC1 view layout. For a view copied from
				// the older payload it keeps its default values.
				raw.SRVMostDetailedMip = (int)m_srvDesc.TextureCubeArray.MostDetailedMip;
				raw.SRVNumCubes = (int)m_srvDesc.TextureCubeArray.NumCubes;
				raw.SRVFirst2DArrayFace = (int)m_srvDesc.TextureCubeArray.First2DArrayFace;
				raw.SRVFirstArraySlice = 0;

				texture = device.Manager.CreateTexture(m_rawData, raw);
			}
			else if (m_srvDesc.ViewDimension == DX10PayloadLoader.D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_BUFFER)
			{
				// Buffer
				BufferDesc raw;
				// Buffer views have no structure stride here, so StructureByteStride is always 0.
				raw.ByteWidth = (int)m_descBuffer.ByteWidth;
				raw.StructureByteStride = 0;
				raw.SRVFormat = (int)m_srvDesc.Format;
				raw.SRVDimension = (int)m_srvDesc.ViewDimension;
				// NumElements is passed into both BufferSRVNumElements and BufferSRVElementWidth.
				// Keep this pairing in step with the consumer of BufferDesc.
				raw.BufferSRVNumElements = (int)m_srvDesc.Buffer.NumElements;
				raw.BufferSRVElementWidth = (int)m_srvDesc.Buffer.NumElements;

				texture = device.Manager.CreateTexture(m_rawData, raw);
			}

			return texture;
		}

		#region Fields
		
		/// <summary>
		/// The database resource of texture data.
		/// </summary>
		private Elements.Resource m_texResource;

		/// <summary>
		/// The type of texture data payload.
		/// </summary>
		protected Type m_resourceType;

		/// <summary>
		/// A description of 1-dimensional texture properties.
		/// </summary>
		protected DX10PayloadLoader.D3D10_TEXTURE1D_DESC m_desc1D;

		/// <summary>
		/// A description of 2-dimensional texture properties.
		/// </summary>
		protected DX10PayloadLoader.D3D10_TEXTURE2D_DESC m_desc2D;

		/// <summary>
		/// A description of 3-dimensional texture properties.
		/// </summary>
		protected DX10PayloadLoader.D3D10_TEXTURE3D_DESC m_desc3D;

		/// <summary>
		/// A description of buffer properties.
		/// </summary>
		protected DX10PayloadLoader.D3D10_BUFFER_DESC m_descBuffer;

		/// <summary>
		/// A description of texture view properties.
		/// </summary>
		protected DX10PayloadLoader.D3D10_SHADER_RESOURCE_VIEW_DESC1 m_srvDesc;

		#endregion Fields
	}
}
