/*
 * Loads the bitmaps of a texture's surfaces through a chain of asynchronous FrameDB.MrsCutie
 * requests, where each step stores its result in fields for later steps. The constructor requests
 * the texture resource, and its payload type picks 2D, cube or volume. The texture data block then
 * yields surface or volume IDs, and their resources and data blocks are converted into m_bitmaps.
 * Each request's handle replaces m_currentOperation. On success AnnounceCompletion runs, then
 * AllDone receives the IDs of the fetched elements, while an unknown texture type or a volume
 * without data cancels the load.
 */
using System;
using System.Collections.Generic;
using ThreeD;
using Database;
using Database.Elements;
using Database.CallbackHandlers;
using static DX9PayloadLoader;

namespace Database.Liaisons.DX9
{
	/// <summary>
	/// Takes a texture ID and loads the bitmaps of its surfaces from the Frame Database.
	/// </summary>
	public class DX9TextureLoader:TextureLoader
	{
		/// <summary>
		/// The base constructor runs before BeginWork, so the first request is issued only after
		/// base initialisation.
		/// </summary>
		public DX9TextureLoader(DBCommon.ID ergId, DBCommon.ID textureID, TextureLoaderCallback loadCompleteCallback): base (ergId, textureID, loadCompleteCallback)
		{
			BeginWork();
		}

		/// <summary>
		/// No device texture is built here: this override returns null for any device.
		/// </summary>
		public override ThreeD.Texture CreateTexture(ThreeD.ThreeDDevice device)
		{
		    return null;
		}

		private void BeginWork()
		{
            List<DBCommon.ID> texids = new List<DBCommon.ID>(1);
            texids.Add(m_elementId);
            // The first step requests only the texture's own resource, because its payload type
            // decides which path the later callbacks take.
            m_currentOperation = FrameDB.MrsCutie.GetResources(texids, this.GotTheTextureResource);
		}

		private void GotTheTextureResource(List<Database.Elements.Resource> resources)
		{
            // A single ID was requested, so only the first resource is read.
            m_texResource = resources[0];
            List<DBCommon.ID> ids = new List<DBCommon.ID>(1);
            Database.Liaisons.DX9.Resource liaison = (Database.Liaisons.DX9.Resource)m_texResource.MyLiaison;
            System.Type rsctype = liaison.ResourcePayload.GetType();
            // The type comparison is exact, so a payload that is only derived from one of these
            // types falls through to the cancel branch.
            if (rsctype == typeof(IDirect3DTexture9Rsc))
            {
                m_texType = TextureType.TwoD;
                IDirect3DTexture9Rsc tex = (IDirect3DTexture9Rsc)liaison.ResourcePayload;
                ids.Add(tex.DataID);
            }
            else if (rsctype == typeof(IDirect3DCubeTexture9Rsc))
            {
                m_texType = TextureType.Cubemap;
                IDirect3DCubeTexture9Rsc cube = (IDirect3DCubeTexture9Rsc)liaison.ResourcePayload;
                ids.Add(cube.DataID);
            }
            else if (rsctype == typeof(IDirect3DVolumeTexture9Rsc))
            {
                m_texType = TextureType.Volume;
                IDirect3DVolumeTexture9Rsc volume = (IDirect3DVolumeTexture9Rsc)liaison.ResourcePayload;
                ids.Add(volume.DataID);
            }
            else
            {
                // For an unrecognised payload, m_abandoned is set and the load is cancelled, so no
                // data block is requested and no completion is announced.
                m_abandoned = true;
                this.Cancel();
                return;
            }
            // Each recognised case adds the single data block ID from its payload, and that block
            // is requested next.
            m_currentOperation = FrameDB.MrsCutie.GetDataBlocks(ids, this.GotTheTextureDataBlock);
		}

        private void GotTheTextureDataBlock(List<DataBlock> dataBlock)
        {
            m_texDataBlock = dataBlock[0];
            List<DBCommon.ID> ids = new List<DBCommon.ID>();
            Database.Liaisons.DX9.Data liaison = (Database.Liaisons.DX9.Data)m_texDataBlock.MyLiaison;
            DX9PayloadLoader.Data pData = liaison.GetPayloadData();
            switch(m_texType)
            {
                case TextureType.TwoD:
                    m_tex9Data = (IDirect3DTexture9Data)pData;
                    // A 2D texture gets one row with a slot per surface ID, so three IDs give
                    // m_bitmaps[0] a length of 3.
                    m_bitmaps = new SurfaceBitmap[1][];
                    m_bitmaps[0] = new SurfaceBitmap[m_tex9Data.SurfIDs.Length];
                    foreach (uint i in m_tex9Data.SurfIDs)
                    {
                        ids.Add(i);
                    }
                    this.m_currentOperation = FrameDB.MrsCutie.GetResources(ids, this.GotTheSurfaceResources);
                    break;

                case TextureType.Cubemap:
                    m_cube9Data = (IDirect3DCubeTexture9Data)pData;
                    // There are six rows in +X, -X, +Y, -Y, +Z, -Z order, and IDs are appended in
                    // that same order so GotTheSurfaceDataBlocks can fill the rows in sequence;
                    // for example, two levels per face give 12 IDs and rows of length 2.
                    m_bitmaps = new SurfaceBitmap[6][];
                    m_bitmaps[0] = new SurfaceBitmap[m_cube9Data.PosXsurfID.Length];
                    m_bitmaps[1] = new SurfaceBitmap[m_cube9Data.NegXsurfID.Length];
                    m_bitmaps[2] = new SurfaceBitmap[m_cube9Data.PosYsurfID.Length];
                    m_bitmaps[3] = new SurfaceBitmap[m_cube9Data.NegYsurfID.Length];
                    m_bitmaps[4] = new SurfaceBitmap[m_cube9Data.PosZsurfID.Length];
                    m_bitmaps[5] = new SurfaceBitmap[m_cube9Data.NegZsurfID.Length];
                    
                    foreach (uint i in m_cube9Data.PosXsurfID) {ids.Add(i);}
                    foreach (uint i in m_cube9Data.NegXsurfID) {ids.Add(i);}
                    foreach (uint i in m_cube9Data.PosYsurfID) {ids.Add(i);}
                    foreach (uint i in m_cube9Data.NegYsurfID) {ids.Add(i);}
                    foreach (uint i in m_cube9Data.PosZsurfID) {ids.Add(i);}
                    foreach (uint i in m_cube9Data.NegZsurfID) {ids.Add(i);}
                    this.m_currentOperation = FrameDB.MrsCutie.GetResources(ids, this.GotTheSurfaceResources);
                    break;

                case TextureType.Volume:
                    m_vol9Data = (IDirect3DVolumeTexture9Data)pData;
                    // Only the first volume ID is requested; m_bitmaps is sized later from that
                    // volume's depth.
                    ids.Add(m_vol9Data.VolumeIDs[0]);
                    this.m_currentOperation = FrameDB.MrsCutie.GetResources(ids, this.GotTheVolumeResources);
                    break;

            } // switch
        }

        private void GotTheSurfaceResources(List<Database.Elements.Resource> resources)
        {
            m_surfResources = resources;
            List<DBCommon.ID> resIds = new List<DBCommon.ID>(m_surfResources.Count);
            foreach (Database.Elements.Resource r in m_surfResources)
            {
                Database.Liaisons.DX9.Resource liaison = (Database.Liaisons.DX9.Resource)r.MyLiaison;
                DBCommon.ID id = 0;
                // Any payload other than the plain surface type is cast to the Ex surface type.
                if (liaison.ResourcePayload.GetType() == typeof(IDirect3DSurface9Rsc))
                {
                    IDirect3DSurface9Rsc rsc = (IDirect3DSurface9Rsc)liaison.ResourcePayload;
                    id = rsc.DataID;
                }
                else
                {
                    IDirect3DSurface9ExRsc rsc = (IDirect3DSurface9ExRsc)liaison.ResourcePayload;
                    id = rsc.DataID;
                }
                // A zero DataID means the surface has no data block, so it is left out of the
                // request but stays in m_surfResources.
                if(id != 0) resIds.Add(id);
            }

            // Some textures have no data blocks attached, so in that case the bitmap
            // is built from the resource alone.
            if (resIds.Count != 0)
            {
                this.m_currentOperation = FrameDB.MrsCutie.GetDataBlocks(resIds, this.GotTheSurfaceDataBlocks);
            }
            else
            {
                // With no IDs to fetch, the next step is called directly with an empty list, so
                // completion still goes through the same path.
                GotTheSurfaceDataBlocks(new List<DataBlock>());
            }
        }

        private void GotTheVolumeResources(List<Database.Elements.Resource> resources)
        {
            m_volResource = resources[0];
            List<DBCommon.ID> volid = new List<DBCommon.ID>(1);
            Database.Liaisons.DX9.Resource liaison = (Database.Liaisons.DX9.Resource)m_volResource.MyLiaison;
            IDirect3DVolume9Rsc vRsc = (IDirect3DVolume9Rsc)liaison.ResourcePayload;
            if (vRsc.DataID != 0)
            {
                volid.Add(vRsc.DataID);
                // Depth gives the plane count, and each plane gets a single-slot row; for example,
                // depth 4 gives four rows of one.
                uint numplanes = (vRsc.Description).Depth;
                m_bitmaps = new SurfaceBitmap[numplanes][];
                for (int i = 0; i < numplanes; i++)
                {
                    m_bitmaps[i] = new SurfaceBitmap[1];
                }
                this.m_currentOperation = FrameDB.MrsCutie.GetDataBlocks(volid, this.GotTheVolumeDataBlocks);
            }
            else
            {
                // A volume with a zero DataID has no data to convert, so the load is cancelled.
                m_abandoned = true;
                this.Cancel();
            }
        }


		private void GotTheSurfaceDataBlocks(List<Database.Elements.DataBlock> dataBlock)
		{
			List<DBCommon.ID> iDs = new List<DBCommon.ID>();
			m_surfDataBlocks = dataBlock;
            if (dataBlock.Count == 0)
            {
                // With no data blocks at all, only slot [0][0] is filled, built from the first
                // surface resource.
                Database.Elements.Resource r = m_surfResources[0];
                SurfaceBitmap bimap = Database.Liaisons.DX9.Data.ConvertToBitmapWithoutData(r.MyLiaison);
                m_bitmaps[0][0] = bimap;
            }
            else
            {
                int i = 0;
                int j = 0;
                int b = 0;
                // Blocks are paired, in request order, with the resources that had a data block;
                // resources with a zero DataID are built from the resource alone.
                for (int k = 0; k < m_surfResources.Count; k++)
                {
                    Database.Elements.Resource r = m_surfResources[k];
                    SurfaceBitmap bimap;
                    if (SurfaceDataID(r) != 0)
                    {
                        // b advances only for surfaces that have data, which matches the order of
                        // resIds; for example, resources A (data), B (zero) and C (data) take
                        // blocks 0 and 1 for A and C.
                        Database.Elements.DataBlock block = m_surfDataBlocks[b++];
                        bimap = block.MyLiaison.ConvertToBitmap(r.MyLiaison, false, false);
                        iDs.Add(block.Id);
                    }
                    else
                    {
                        bimap = Database.Liaisons.DX9.Data.ConvertToBitmapWithoutData(r.MyLiaison);
                    }
                    // j walks along a row and wraps to the next row when the row is full, so
                    // resources fill the rows in the same order their IDs were appended.
                    m_bitmaps[i][j++] = bimap;
                    if (j >= m_bitmaps[i].Length)
                    {
                        j = 0;
                        i++;
                    }
                    // The ID of every surface resource is added to the list passed to AllDone,
                    // whether or not it had a data block.
                    iDs.Add(r.Id);
                }
            }
			// The IDs of the texture's own data block and resource go last, and AnnounceCompletion
			// runs before AllDone is called.
			iDs.Add(m_texDataBlock.Id);
			iDs.Add(m_texResource.Id);
			AnnounceCompletion();
			FrameDB.MrsCutie.AllDone(iDs);
		}

        /// <summary>
        /// This uses the same payload test as GotTheSurfaceResources, so the blocks pair with the
        /// same resources that were requested.
        /// </summary>
        private static DBCommon.ID SurfaceDataID(Database.Elements.Resource r)
        {
            Database.Liaisons.DX9.Resource liaison = (Database.Liaisons.DX9.Resource)r.MyLiaison;
            if (liaison.ResourcePayload.GetType() == typeof(IDirect3DSurface9Rsc))
            {
                return ((IDirect3DSurface9Rsc)liaison.ResourcePayload).DataID;
            }
            return ((IDirect3DSurface9ExRsc)liaison.ResourcePayload).DataID;
        }

        private void GotTheVolumeDataBlocks(List<Database.Elements.DataBlock> dataBlock)
        {
            m_volDataBlock = dataBlock[0];
            // A single conversion yields one bitmap per plane, and the loop reads as many entries
            // as the depth counted earlier.
            SurfaceBitmap[] bitmaps = m_volDataBlock.MyLiaison.ConvertToBitmapArray(m_volResource.MyLiaison, false);
            // we've already counted the number of planes, and made bitmaps of the correct size.
            for (int i = 0; i < m_bitmaps.Length; i++)
            {
                m_bitmaps[i][0] = bitmaps[i];
            }
            AnnounceCompletion();
            // The capacity of 4 matches the four elements fetched on the volume path.
            List<DBCommon.ID> iDs = new List<DBCommon.ID>(4);
            iDs.Add(m_volDataBlock.Id);
            iDs.Add(m_volResource.Id);
            iDs.Add(m_texDataBlock.Id);
            iDs.Add(m_texResource.Id);
            FrameDB.MrsCutie.AllDone(iDs);
        }

		/// <summary>
		/// These fields hold results from earlier callbacks so that later steps and the final
		/// AllDone list can reach them.
		/// </summary>
		private Database.Elements.Resource m_texResource;
		private Database.Elements.DataBlock m_texDataBlock;
		private IDirect3DTexture9Data m_tex9Data;
		private IDirect3DCubeTexture9Data m_cube9Data;
		private List<Database.Elements.Resource> m_surfResources;
		private List<Database.Elements.DataBlock>  m_surfDataBlocks;
        private IDirect3DVolumeTexture9Data m_vol9Data;
        private Database.Elements.Resource m_volResource;
        private Database.Elements.DataBlock m_volDataBlock;
	}
}
