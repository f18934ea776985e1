/*
 * Gathers the DX10/DX11 render-target and depth-stencil resources that a set of ergs needs, and
 * records the subtype and initialization buffer size of their backing data per render-target ID.
 * HandleGraphicsApiSpecifics and HandleDepthStencilSpecifics each ask the frame database for
 * resources once. Each then blocks on its own AutoResetEvent until the matching callback has run
 * UpdateDictionaries, and sets an init flag so later calls return at once.
 * ProcessDepthStencilResource fills the depth-stencil ID lists that HandleDepthStencilSpecifics
 * later requests, and StencillingSupported inspects the current depth-stencil buffer's format.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using DBCommon;

namespace Database.Liaisons.DX1x
{
    public class DX1xRoustabout : DX_Common.DXCommonRoustabout
    {
        /// <summary>
        /// Signalled by GotTheResourcesSurfaces; also serves as the lock that lets only one caller
        /// at a time run colour-target initialisation.
        /// </summary>
        AutoResetEvent    m_resetEventDX1x = new AutoResetEvent(false);
        /// <summary>
        /// Depth-stencil counterpart of m_resetEventDX1x, signalled by GotTheDepthStencilResources
        /// and used as the lock in HandleDepthStencilSpecifics.
        /// </summary>
        AutoResetEvent    m_depthStencilResetEventDX1x = new AutoResetEvent(false);
        /// <summary>
        /// Becomes true only after HandleDepthStencilSpecifics has finished waiting for the
        /// depth-stencil resources.
        /// </summary>
        bool              m_bDepthStencilInit;
        public DX1xRoustabout( List<ID> desiredErgIDs )
            : base( desiredErgIDs )
        {
            BeginWork();
        }
        //=========================================================================================
        // Impelment generic, API independent base class methods
        //=========================================================================================
        public override bool StencillingSupported
        {
            get
            {
                // True only for a DX10 or DX11 depth-stencil liaison whose payload is a
                // depth-stencil view or a 1D, 2D or 3D texture with format D24_UNORM_S8_UINT or
                // D32_FLOAT_S8X24_UINT; a null buffer, another liaison type or any other payload
                // gives false.
                if (m_depthStencilBufferResource != null && 
                    m_depthStencilBufferResource.MyLiaison is Database.Liaisons.DX10.Resource)
                {
                    var depthStencilBufferResource = m_depthStencilBufferResource.MyLiaison as Database.Liaisons.DX10.Resource;
                    // for textures, we need to know the actual format, not simply the format from the view
                    if (depthStencilBufferResource.ResourcePayload is Database.Liaisons.DX10.DX10PayloadLoader.ID3D10DepthStencilViewRsc)
                    {
                        var rsc = depthStencilBufferResource.ResourcePayload as Database.Liaisons.DX10.DX10PayloadLoader.ID3D10DepthStencilViewRsc;
                        var depthStencilViewFormat = (Database.Liaisons.DXGI.DXGIPayloadLoader.DXGI_FORMAT)rsc.ViewDesc.Format;
                        return DoesDepthFormatSupportStenciling(depthStencilViewFormat);
                    }
                    else if (depthStencilBufferResource.ResourcePayload is Database.Liaisons.DX10.DX10PayloadLoader.ID3D10Texture1DRsc)
                    {
                        var rsc = depthStencilBufferResource.ResourcePayload as Database.Liaisons.DX10.DX10PayloadLoader.ID3D10Texture1DRsc;
                        var depthStencilResourceFormat = (Database.Liaisons.DXGI.DXGIPayloadLoader.DXGI_FORMAT)rsc.Desc.Format;
                        return DoesDepthFormatSupportStenciling(depthStencilResourceFormat);
                    }
                    else if (depthStencilBufferResource.ResourcePayload is Database.Liaisons.DX10.DX10PayloadLoader.ID3D10Texture2DRsc)
                    {
                        var rsc = depthStencilBufferResource.ResourcePayload as Database.Liaisons.DX10.DX10PayloadLoader.ID3D10Texture2DRsc;
                        var depthStencilResourceFormat = (Database.Liaisons.DXGI.DXGIPayloadLoader.DXGI_FORMAT)rsc.Desc.Format;
                        return DoesDepthFormatSupportStenciling(depthStencilResourceFormat);
                    }
                    else if (depthStencilBufferResource.ResourcePayload is Database.Liaisons.DX10.DX10PayloadLoader.ID3D10Texture3DRsc)
                    {
                        var rsc = depthStencilBufferResource.ResourcePayload as Database.Liaisons.DX10.DX10PayloadLoader.ID3D10Texture3DRsc;
                        var depthStencilResourceFormat = (Database.Liaisons.DXGI.DXGIPayloadLoader.DXGI_FORMAT)rsc.Desc.Format;
                        return DoesDepthFormatSupportStenciling(depthStencilResourceFormat);
                    }
                }
                else if (m_depthStencilBufferResource != null && 
                    m_depthStencilBufferResource.MyLiaison is Database.Liaisons.DX11.Resource)
                {
                    // Same four payload tests as the DX10 branch, against the DX11 payload types.
                    var depthStencilBufferResource = m_depthStencilBufferResource.MyLiaison as Database.Liaisons.DX11.Resource;
                    // for textures, we need to know the actual format, not simply the format from the view
                    if (depthStencilBufferResource.ResourcePayload is Database.Liaisons.DX11.DX11PayloadLoader.ID3D11DepthStencilViewRsc)
                    {
                        var rsc = depthStencilBufferResource.ResourcePayload as Database.Liaisons.DX11.DX11PayloadLoader.ID3D11DepthStencilViewRsc;
                        var depthStencilViewFormat = (Database.Liaisons.DXGI.DXGIPayloadLoader.DXGI_FORMAT)rsc.ViewDesc.Format;
                        return DoesDepthFormatSupportStenciling(depthStencilViewFormat);
                    }
                    else if (depthStencilBufferResource.ResourcePayload is Database.Liaisons.DX11.DX11PayloadLoader.ID3D11Texture1DRsc)
                    {
                        var rsc = depthStencilBufferResource.ResourcePayload as Database.Liaisons.DX11.DX11PayloadLoader.ID3D11Texture1DRsc;
                        var depthStencilResourceFormat = (Database.Liaisons.DXGI.DXGIPayloadLoader.DXGI_FORMAT)rsc.Desc.Format;
                        return DoesDepthFormatSupportStenciling(depthStencilResourceFormat);
                    }
                    else if (depthStencilBufferResource.ResourcePayload is Database.Liaisons.DX11.DX11PayloadLoader.ID3D11Texture2DRsc)
                    {
                        var rsc = depthStencilBufferResource.ResourcePayload as Database.Liaisons.DX11.DX11PayloadLoader.ID3D11Texture2DRsc;
                        var depthStencilResourceFormat = (Database.Liaisons.DXGI.DXGIPayloadLoader.DXGI_FORMAT)rsc.Desc.Format;
                        return DoesDepthFormatSupportStenciling(depthStencilResourceFormat);
                    }
                    else if (depthStencilBufferResource.ResourcePayload is Database.Liaisons.DX11.DX11PayloadLoader.ID3D11Texture3DRsc)
                    {
                        var rsc = depthStencilBufferResource.ResourcePayload as Database.Liaisons.DX11.DX11PayloadLoader.ID3D11Texture3DRsc;
                        var depthStencilResourceFormat = (Database.Liaisons.DXGI.DXGIPayloadLoader.DXGI_FORMAT)rsc.Desc.Format;
                        return DoesDepthFormatSupportStenciling(depthStencilResourceFormat);
                    }
                }
                return false;
            }
        }
        protected override List<ID> GetColorBufferIds(List<ID> renderTargetIdList)
        {
            // All four buffer kinds get the same result: whatever CloneDataBlocks returns for the
            // given render-target IDs.
            return CloneDataBlocks(renderTargetIdList);
        }

        protected override List<ID> GetOverdrawBufferIds( List<ID> renderTargetIdList )
        {
            return CloneDataBlocks( renderTargetIdList );
        }
        protected override List<ID> GetDepthBufferIds( List<ID> renderTargetIdList )
        {
            return CloneDataBlocks(renderTargetIdList);
        }
        protected override List<ID> GetStencilBufferIds( List<ID> renderTargetIdList )
        {
            return CloneDataBlocks(renderTargetIdList);
        }
        protected override void HandleGraphicsApiSpecifics(List<uint> flags)
        {

            // The lock stops two callers from both issuing the request; the second waits here and
            // then finds m_bInit already true.
            lock (m_resetEventDX1x)
            {
                if (!m_bInit)
                {
                    FrameDB.MrsCutie.GetResources(m_renderTargetIdList, GotTheResourcesSurfaces);
                    // An AutoResetEvent stays signalled if Set runs before WaitOne, so this wait
                    // also returns when GetResources invokes the callback before it returns.
                    m_resetEventDX1x.WaitOne();
                    m_bInit = true;
                }
            }

        }

        public void GotTheResourcesSurfaces(List<Elements.Resource> renderTargetResources)
        {
            // Kept so the resolved resources remain available once the wait in
            // HandleGraphicsApiSpecifics ends.
            m_renderTargetResources = renderTargetResources;

            UpdateDictionaries(renderTargetResources, m_renderTargetIdList);
            
            // Signalled only after the dictionaries are filled, so the waiting thread never sees
            // them half built.
            m_resetEventDX1x.Set();

        }

        protected override void HandleDepthStencilSpecifics(List<uint> flags)
        {
            lock (m_depthStencilResetEventDX1x)
            {
                if (!m_bDepthStencilInit)
                {
                    // Requests the IDs that ProcessDepthStencilResource added to
                    // m_dsRenderTargetIdList, using the same wait-then-flag sequence as the colour
                    // path but its own lock and event.
                    FrameDB.MrsCutie.GetResources(m_dsRenderTargetIdList, GotTheDepthStencilResources);
                    m_depthStencilResetEventDX1x.WaitOne();
                    m_bDepthStencilInit = true;
                }
            }
        }

        public void GotTheDepthStencilResources(List<Elements.Resource> depthResources)
        {
            UpdateDictionaries(depthResources, m_dsRenderTargetIdList);
            m_depthStencilResetEventDX1x.Set();
        }
        
        protected void UpdateDictionaries(List<Elements.Resource> renderTargetResources, List<ID> renderTargetIdList)
        {

            lock (m_dictionaryLock)
            {
                // The data dependencies of every resource are flattened in resource order; the nth
                // one is then paired with the nth entry of renderTargetIdList.
                List<ID> dataDepNums = new List<ID>(renderTargetResources.Count);

                //Collect the dep tags
                for (Int32 i = 0; i < renderTargetResources.Count; ++i)
                {
                    var rsc = renderTargetResources[i];
                    List<ID> depTagList = rsc.MyLiaison.GetDataDependencies();
                    foreach (ID dep in depTagList)
                    {
                        dataDepNums.Add(dep);
                    }

                }

                int counter = 0;
                foreach (ID num in dataDepNums)
                {
                    
                    // A fresh Data liaison from the officer is filled synchronously, so its
                    // SubType and InitializationBufferSize are ready on the following lines.
                    Database.Liaisons.Data data = LiaisonsBase.MisterOfficer.SudoMakeMeAData(num);
                    FrameDB.MrsCutie.GetSynchronousElementData(num, data);
                    
                    ID rTID = renderTargetIdList[counter];
                    UInt16 uint16_Bla;
                    // Only the first value for a render-target ID is kept; later dependencies or
                    // calls with the same ID leave it unchanged. Example: dependencies [7, 9]
                    // against IDs [r1, r1] store data 7's values for r1.
                    if (!m_dbSubType.TryGetValue(rTID, out uint16_Bla))
                    {
                        m_dbSubType.Add(rTID, data.SubType);
                    }
                    UInt32 uint32_Bla;
                    if (!m_dbInitializationBufferSize.TryGetValue(rTID, out uint32_Bla))
                    {
                        m_dbInitializationBufferSize.Add(rTID, (UInt32)data.InitializationBufferSize);
                    }

                    ++counter;
                }
            }
        }

        protected override void ProcessDepthStencilResource()
        {

            // The depth-stencil entry is recorded against the last erg in m_desiredErgIDs.
            ID ergID = m_desiredErgIDs[m_desiredErgIDs.Count - 1];

            // Get the viewport size flag
            bool viewPortSizeFlag = ((m_viewport.Height != 0) && (m_viewport.Width != 0));

            // Only the first data dependency is used as the image, and only when it is above zero;
            // otherwise nothing is recorded.
            List<ID> dataDepIds = m_depthStencilBufferResource.MyLiaison.GetDataDependencies();
            if (dataDepIds.Count > 0)
            {
                ID imageId = dataDepIds[0];
                if (imageId > 0)
                {
                    // The four m_ds lists are appended together, so one index across them
                    // describes one entry: image, viewport flag (true only when both viewport
                    // height and width are nonzero), buffer ID and erg.
                    m_dsRenderTargetIdList.Add(imageId);
                    m_dsErgRTFlagList.Add(viewPortSizeFlag);
                    m_dsDepthStencilIdList.Add(m_depthStencilBufferID);
                    m_dsErgIdList.Add(ergID);
                }
            }
        }

        protected override void HandleZeroColorBuffers()
        {
        }

        /// <summary>
        /// Used for view and texture formats alike; any format other than these two gives false.
        /// </summary>
        protected bool DoesDepthFormatSupportStenciling(Database.Liaisons.DXGI.DXGIPayloadLoader.DXGI_FORMAT format)
        {
            // note: only some of the stencilling formats are actually supported
            return (format == Database.Liaisons.DXGI.DXGIPayloadLoader.DXGI_FORMAT.DXGI_FORMAT_D24_UNORM_S8_UINT ||
                    format == Database.Liaisons.DXGI.DXGIPayloadLoader.DXGI_FORMAT.DXGI_FORMAT_D32_FLOAT_S8X24_UINT);
        }
        
        protected void BeginWork()
        {
        }
        
        protected override void Cleanup( List<ID> elementsToReclaim)
        {
            FrameDB.MrsCutie.AllDone(elementsToReclaim);
        }
    }
}
