using System;
using DBCommon;
using ThreeD;
using Database.Liaisons.DX10;
using System.Collections.Generic;
using System.Diagnostics;
using Database.Elements;
using Database.Liaisons.DX10.Structures;

namespace Database.Liaisons.DX11
{
	/// <summary>
	/// This class takes care of the logic involved in loading a DX11 texture or buffer
	/// and creating a displayable texture from it.
	/// </summary>
	public class DX11TextureLoader : TextureLoader
	{
		private Database.Elements.Resource	m_texResource;
		protected Type						m_resourceType;
		protected DX11PayloadLoader.D3D11_TEXTURE1D_DESC            m_desc1D;
		protected DX11PayloadLoader.D3D11_TEXTURE2D_DESC            m_desc2D;
		protected DX11PayloadLoader.D3D11_TEXTURE3D_DESC            m_desc3D;
		protected DX11PayloadLoader.D3D11_BUFFER_DESC               m_descBuffer;
		protected DX11PayloadLoader.D3D11_SHADER_RESOURCE_VIEW_DESC m_srvDesc;

		#region classCreation
		/// <summary>
		/// Encapsulates all the source data related to loading a texture
		/// </summary>
		/// <param name="ergId">ergID when loading a texture object normally, 0 otherwise</param>
		/// <param name="textureID">the texture to load</param>
		/// <param name="loadCompleteCallback">called once the load is complete</param>
		public DX11TextureLoader (ID ergId, ID textureID, TextureLoaderCallback loadCompleteCallback)
			: base (ergId, textureID, loadCompleteCallback)
		{
			BeginWork ();
		}

		/// <summary>
		/// start the loading process.
		/// </summary>
		private void BeginWork()
		{
			// The TextureID points to a ShaderResource.  This is required for the shaders.
			List<ID> resourceIDList = new List<ID>(1);
			resourceIDList.Add(m_elementId);
			
			m_currentOperation = FrameDB.MrsCutie.GetResources(resourceIDList, GotTheShaderResource);
		}

		// we have our ID3D11ShaderResourceViewRsc
		// Use that to get the ID3D11TextureXDRsc
		private void GotTheShaderResource (List<Database.Elements.Resource> resources)
		{
			Debug.Assert (resources.Count == 1);
			Resource rsc = (Resource)resources[0].MyLiaison;

			Type payloadType = rsc.ResourcePayload.GetType();
			if (payloadType != typeof (DX11PayloadLoader.ID3D11ShaderResourceViewRsc))
			{
				// shouldn't happen
				m_abandoned = true;
				Cancel ();
				return;
			}

			DX11PayloadLoader.ID3D11ShaderResourceViewRsc svr =
				(DX11PayloadLoader.ID3D11ShaderResourceViewRsc)rsc.ResourcePayload;

			List<ID> resourceIDList = new List<ID>(1);
			resourceIDList.Add(svr.ResourceID);

			m_currentOperation = FrameDB.MrsCutie.GetResources(resourceIDList, GotTheTextureResource);
			m_srvDesc = svr.ViewDesc;
		}

		// we have our ID3D11TextureXDRsc, we can FINALLY do work
		private void GotTheTextureResource (List<Database.Elements.Resource> resources)
		{
			m_texResource = resources [0];

			List<ID> dataBlockIDList = new List<ID> (1);
			Resource tex = (Resource)m_texResource.MyLiaison;

			m_resourceType = tex.ResourcePayload.GetType();
			if( m_resourceType == typeof (DX11PayloadLoader.ID3D11Texture1DRsc) )
			{
				m_texType = TextureType.TwoD;
				DX11PayloadLoader.ID3D11Texture1DRsc tex1d = (DX11PayloadLoader.ID3D11Texture1DRsc)tex.ResourcePayload;
				dataBlockIDList.Add(tex1d.DataID);
				m_desc1D = tex1d.Desc;
			}
			else if( m_resourceType == typeof (DX11PayloadLoader.ID3D11Texture2DRsc) )
			{
				m_texType = TextureType.TwoD;
				DX11PayloadLoader.ID3D11Texture2DRsc tex2d = (DX11PayloadLoader.ID3D11Texture2DRsc)tex.ResourcePayload;
				dataBlockIDList.Add(tex2d.DataID);
				m_desc2D = tex2d.Desc;
			}
			else if( m_resourceType == typeof (DX11PayloadLoader.ID3D11Texture3DRsc) )
			{
				m_texType = TextureType.Volume;
				DX11PayloadLoader.ID3D11Texture3DRsc tex3d = (DX11PayloadLoader.ID3D11Texture3DRsc)tex.ResourcePayload;
				dataBlockIDList.Add(tex3d.DataID);
				m_desc3D = tex3d.Desc;
			}
			else if( m_resourceType == typeof (DX11PayloadLoader.ID3D11BufferRsc) )
			{
				m_texType = TextureType.Binary;
				DX11PayloadLoader.ID3D11BufferRsc tex3d = (DX11PayloadLoader.ID3D11BufferRsc)tex.ResourcePayload;
				dataBlockIDList.Add(tex3d.DataID);
				m_stride = tex3d.Desc.StructureByteStride;
				m_descBuffer = tex3d.Desc;
			}
			else
			{
				m_abandoned = true;
				Cancel();
				return;
			}
#if !PUBLIC_BUILD
			if( m_ergId == 0 )
			{
				m_currentOperation = FrameDB.MrsCutie.GetDataBlocks(dataBlockIDList, GotTheTextureDataBlock);
				return;
			}
#endif
			m_medic = new Medic (m_ergId, dataBlockIDList [0], resources [0].Id, 0, -1, GotTheTextureDataBlockMedic, null);
		}

		private void GotTheTextureDataBlock(List<DataBlock> dataBlock)
		{
			DataBlock db = dataBlock[0];

			Data data = (Data)db.MyLiaison;

			if (m_texType != TextureType.Binary)
			{
				m_bitmaps = data.ConvertTextureToBitmapCollection (m_texResource.MyLiaison, false);
			}

			DX11PayloadLoader.GenData gendata = (DX11PayloadLoader.GenData)data.GetPayloadData ();
			m_rawData = gendata.Data;

			AnnounceCompletion ();

			FrameDB.MrsCutie.AllDone (new List<ID> (2){m_texResource.Id, db.Id});
		}

		private void GotTheTextureDataBlockMedic (Medic medicObject, byte[] patchedUpBuffer, object param)
		{
			m_rawData = patchedUpBuffer;
			AnnounceCompletion ();
		}
		#endregion

		public override Texture CreateTexture (ThreeDDevice device)
		{
			Texture tex = null;
			if (DX11PayloadLoader.D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_TEXTURE1D == m_srvDesc.ViewDimension)
			{
				TextureDesc1D desc1D = new TextureDesc1D ();
				desc1D.ArraySize = (int)m_desc1D.ArraySize;
				desc1D.Format = (int)m_desc1D.Format;
				desc1D.MipLevels = (int)m_desc1D.MipLevels;
				desc1D.Width = (int)m_desc1D.Width;
				desc1D.SRVDimension = (int)m_srvDesc.ViewDimension;
				desc1D.SRVFormat = (int)m_srvDesc.Format;
				desc1D.SRVMostDetailedMip = (int)m_srvDesc.Texture1D.MostDetailedMip;
				desc1D.SRVFirstArraySlice = 0;
				tex = (Texture)(device.Manager.CreateTexture (m_rawData, desc1D));
			}
			else if (DX11PayloadLoader.D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_TEXTURE1DARRAY == m_srvDesc.ViewDimension)
			{
				TextureDesc1D desc1D = new TextureDesc1D ();
				desc1D.ArraySize = (int)m_desc1D.ArraySize;
				desc1D.Format = (int)m_desc1D.Format;
				desc1D.MipLevels = (int)m_desc1D.MipLevels;
				desc1D.Width = (int)m_desc1D.Width;
				desc1D.SRVDimension = (int)m_srvDesc.ViewDimension;
				desc1D.SRVFormat = (int)m_srvDesc.Format;
				desc1D.SRVMostDetailedMip = (int)m_srvDesc.Texture1DArray.MostDetailedMip;
				desc1D.SRVFirstArraySlice = (int)m_srvDesc.Texture1DArray.FirstArraySlice;
				tex = (Texture)(device.Manager.CreateTexture (m_rawData, desc1D));
			}
			else if (DX11PayloadLoader.D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_TEXTURE2D == m_srvDesc.ViewDimension)
			{
				TextureDesc2D desc2D = new TextureDesc2D ();
				desc2D.Width = (int)m_desc2D.Width;
				desc2D.Height = (int)m_desc2D.Height;
				desc2D.Format = (int)m_desc2D.Format;
				desc2D.MipLevels = (int)m_desc2D.MipLevels;
				desc2D.SampleCount = (int)m_desc2D.SampleDesc.Count;
				desc2D.SampleQuality = (int)m_desc2D.SampleDesc.Quality;
				desc2D.ArraySize = (int)m_desc2D.ArraySize;
				desc2D.MiscFlags = (int)m_desc2D.MiscFlags;
				desc2D.SRVDimension = (int)m_srvDesc.ViewDimension;
				desc2D.SRVFormat = (int)m_srvDesc.Format;
				desc2D.SRVMostDetailedMip = (int)m_srvDesc.Texture2D.MostDetailedMip;
				desc2D.SRVFirstArraySlice = 0;
				desc2D.SRVNumCubes = 0;
				desc2D.SRVFirst2DArrayFace = 0;
				tex = (Texture)(device.Manager.CreateTexture (m_rawData, desc2D));
			}
			else if (DX11PayloadLoader.D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_TEXTURE2DMS == m_srvDesc.ViewDimension)
			{
				TextureDesc2D desc2D = new TextureDesc2D ();
				desc2D.Width = (int)m_desc2D.Width;
				desc2D.Height = (int)m_desc2D.Height;
				desc2D.Format = (int)m_desc2D.Format;
				desc2D.MipLevels = (int)m_desc2D.MipLevels;
				desc2D.SampleCount = (int)m_desc2D.SampleDesc.Count;
				desc2D.SampleQuality = (int)m_desc2D.SampleDesc.Quality;
				desc2D.ArraySize = (int)m_desc2D.ArraySize;
				desc2D.MiscFlags = (int)m_desc2D.MiscFlags;
				desc2D.SRVDimension = (int)m_srvDesc.ViewDimension;
				desc2D.SRVFormat = (int)m_srvDesc.Format;
				desc2D.SRVMostDetailedMip = 0;
				desc2D.SRVFirstArraySlice = 0;
				desc2D.SRVNumCubes = 0;
				desc2D.SRVFirst2DArrayFace = 0;
				tex = (Texture)(device.Manager.CreateTexture (m_rawData, desc2D));
			}
			else if (DX11PayloadLoader.D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_TEXTURE2DMSARRAY == m_srvDesc.ViewDimension)
			{
				TextureDesc2D desc2D = new TextureDesc2D ();
				desc2D.Width = (int)m_desc2D.Width;
				desc2D.Height = (int)m_desc2D.Height;
				desc2D.Format = (int)m_desc2D.Format;
				desc2D.MipLevels = (int)m_desc2D.MipLevels;
				desc2D.SampleCount = (int)m_desc2D.SampleDesc.Count;
				desc2D.SampleQuality = (int)m_desc2D.SampleDesc.Quality;
				desc2D.ArraySize = (int)m_desc2D.ArraySize;
				desc2D.MiscFlags = (int)m_desc2D.MiscFlags;
				desc2D.SRVDimension = (int)m_srvDesc.ViewDimension;
				desc2D.SRVFormat = (int)m_srvDesc.Format;
				desc2D.SRVFirstArraySlice = (int)m_srvDesc.Texture2DMSArray.FirstArraySlice;
				desc2D.SRVMostDetailedMip = 0;
				desc2D.SRVNumCubes = 0;
				desc2D.SRVFirst2DArrayFace = 0;
				tex = (Texture)(device.Manager.CreateTexture (m_rawData, desc2D));
			}
			else if (DX11PayloadLoader.D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_TEXTURE2DARRAY == m_srvDesc.ViewDimension)
			{
				TextureDesc2D desc2D = new TextureDesc2D ();
				desc2D.Width = (int)m_desc2D.Width;
				desc2D.Height = (int)m_desc2D.Height;
				desc2D.Format = (int)m_desc2D.Format;
				desc2D.MipLevels = (int)m_desc2D.MipLevels;
				desc2D.SampleCount = (int)m_desc2D.SampleDesc.Count;
				desc2D.SampleQuality = (int)m_desc2D.SampleDesc.Quality;
				desc2D.ArraySize = (int)m_desc2D.ArraySize;
				desc2D.MiscFlags = (int)m_desc2D.MiscFlags;
				desc2D.SRVDimension = (int)m_srvDesc.ViewDimension;
				desc2D.SRVFormat = (int)m_srvDesc.Format;
				desc2D.SRVMostDetailedMip = (int)m_srvDesc.Texture2DArray.MostDetailedMip;
				desc2D.SRVFirstArraySlice = (int)m_srvDesc.Texture2DArray.FirstArraySlice;
				desc2D.SRVNumCubes = 0;
				desc2D.SRVFirst2DArrayFace = 0;
				tex = (Texture)(device.Manager.CreateTexture (m_rawData, desc2D));
			}
			else if (DX11PayloadLoader.D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_TEXTURE3D == m_srvDesc.ViewDimension)
			{
				TextureDesc3D desc3D = new TextureDesc3D ();
				desc3D.Width = (int)m_desc3D.Width;
				desc3D.Height = (int)m_desc3D.Height;
				desc3D.Depth = (int)m_desc3D.Depth;
				desc3D.Format = (int)m_desc3D.Format;
				desc3D.MipLevels = (int)m_desc3D.MipLevels;
				desc3D.SRVDimension = (int)m_srvDesc.ViewDimension;
				desc3D.SRVFormat = (int)m_srvDesc.Format;
				desc3D.SRVMostDetailedMip = (int)m_srvDesc.Texture3D.MostDetailedMip;
				tex = (Texture)(device.Manager.CreateTexture (m_rawData, desc3D));
			}
			else if (DX11PayloadLoader.D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_TEXTURECUBE == m_srvDesc.ViewDimension)
			{
				TextureDesc2D desc2D = new TextureDesc2D ();
				desc2D.Width = (int)m_desc2D.Width;
				desc2D.Height = (int)m_desc2D.Height;
				desc2D.Format = (int)m_desc2D.Format;
				desc2D.MipLevels = (int)m_desc2D.MipLevels;
				desc2D.SampleCount = (int)m_desc2D.SampleDesc.Count;
				desc2D.SampleQuality = (int)m_desc2D.SampleDesc.Quality;
				desc2D.ArraySize = (int)m_desc2D.ArraySize;
				desc2D.MiscFlags = (int)m_desc2D.MiscFlags;
				desc2D.SRVDimension = (int)m_srvDesc.ViewDimension;
				desc2D.SRVFormat = (int)m_srvDesc.Format;
				desc2D.SRVMostDetailedMip = (int)m_srvDesc.TextureCube.MostDetailedMip;
				desc2D.SRVFirstArraySlice = 0;
				desc2D.SRVNumCubes = 0;
				desc2D.SRVFirst2DArrayFace = 0;
				tex = (Texture)(device.Manager.CreateTexture (m_rawData, desc2D));
			}
			else if (DX11PayloadLoader.D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_TEXTURECUBEARRAY == m_srvDesc.ViewDimension)
			{
				TextureDesc2D desc2D = new TextureDesc2D ();
				desc2D.Width = (int)m_desc2D.Width;
				desc2D.Height = (int)m_desc2D.Height;
				desc2D.Format = (int)m_desc2D.Format;
				desc2D.MipLevels = (int)m_desc2D.MipLevels;
				desc2D.SampleCount = (int)m_desc2D.SampleDesc.Count;
				desc2D.SampleQuality = (int)m_desc2D.SampleDesc.Quality;
				desc2D.ArraySize = (int)m_desc2D.ArraySize;
				desc2D.MiscFlags = (int)m_desc2D.MiscFlags;
				desc2D.SRVDimension = (int)m_srvDesc.ViewDimension;
				desc2D.SRVFormat = (int)m_srvDesc.Format;
				desc2D.SRVMostDetailedMip = (int)m_srvDesc.TextureCubeArray.MostDetailedMip;
				desc2D.SRVNumCubes = (int)m_srvDesc.TextureCubeArray.NumCubes;
				desc2D.SRVFirst2DArrayFace = (int)m_srvDesc.TextureCubeArray.First2DArrayFace;
				desc2D.SRVFirstArraySlice = 0;
				tex = (Texture)(device.Manager.CreateTexture (m_rawData, desc2D));
			}
			else if (DX11PayloadLoader.D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_BUFFER == m_srvDesc.ViewDimension)
			{
				BufferDesc bd = new BufferDesc ();
				bd.ByteWidth = (int)m_descBuffer.ByteWidth;
				bd.StructureByteStride = (int)m_descBuffer.StructureByteStride;
                bd.SRVFormat = (int)m_srvDesc.Format;
                bd.SRVDimension = (int)m_srvDesc.ViewDimension;
                bd.BufferSRVNumElements = (int)m_srvDesc.Buffer.NumElements;
                bd.BufferSRVElementWidth = (int)m_srvDesc.Buffer.NumElements;
				
				tex = (Texture)(device.Manager.CreateTexture (m_rawData, bd));
			}
			else if (DX11PayloadLoader.D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_BUFFEREX == m_srvDesc.ViewDimension)
			{
				BufferExDesc bdex = new BufferExDesc ();
				bdex.ByteWidth = (int)m_descBuffer.ByteWidth;
				bdex.StructureByteStride = (int)m_descBuffer.StructureByteStride;
				bdex.SRVFormat = (int)m_srvDesc.Format;
				bdex.SRVDimension = (int)m_srvDesc.ViewDimension;
				bdex.SRVFirstElement = (int)m_srvDesc.BufferEx.FirstElement;
				bdex.SRVNumElements = (int)m_srvDesc.BufferEx.NumElements;
				bdex.SRVFlags = (int)m_srvDesc.BufferEx.Flags;
				tex = (Texture)(device.Manager.CreateTexture (m_rawData, bdex));
			}
			return tex;
		}
	}
}
