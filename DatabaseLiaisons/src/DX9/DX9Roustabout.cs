using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

using DBCommon;
using static Database.FrameDB;
using Database.Elements;
using Database.Liaisons;
using Database.Liaisons.DX_Common;

namespace Database.Liaisons.DX9
{
    // =================
    // DX9Roustabout
    // =================
    // DX9-specific proprietors.  We run all DX9-specific requests on
    // the foreground laboring thread to minimize
    // drop-outs.
    public class DX9Roustabout : DXCommonRoustabout
    {
        // Local reset event objects for foreground DX9 calls
        private AutoResetEvent m_resetEventDX9 = new AutoResetEvent(false);
        /// <summary>
        /// This event is never used in the code shown here; only m_resetEventDX9 pairs a request
        /// with its callback.
        /// </summary>
        private AutoResetEvent m_depthResetEventDX9 = new AutoResetEvent(false);

        // ---------------------------------------------------------------
        // DX9Roustabout constructor
        //
        public DX9Roustabout(List<ID> desiredErgIDs)
            : base(desiredErgIDs)
        {
            BeginWork();
        }

        //---------------------------------
        // Stenciling support
        //
        public override bool StencillingSupported
        {
            get
            {
                // With no depth-stencil resource bound there is nothing to stencil, so the answer
                // is false.
                if (m_depthStencilBufferResource != null)
                {
                    Resource myResource = (Resource)m_depthStencilBufferResource.MyLiaison;
                    // The depth-stencil resource is either a plain DX9 surface or a DX9Ex surface;
                    // anything that is not the first is read as the second, so a third payload
                    // type would fail here.
                    if (myResource.ResourcePayload as DX9PayloadLoader.IDirect3DSurface9Rsc != null)
                    {
                        DX9PayloadLoader.D3DFORMAT format = (myResource.ResourcePayload as DX9PayloadLoader.IDirect3DSurface9Rsc).Description.Format;
                        return DoesDepthFormatSupportStenciling(format);
                    }
                    else
                    {
                        DX9PayloadLoader.D3DFORMAT format = (myResource.ResourcePayload as DX9PayloadLoader.IDirect3DSurface9ExRsc).Description.Format;
                        return DoesDepthFormatSupportStenciling(format);
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// True only for the listed depth formats that carry stencil bits; any other format,
        /// including depth-only ones, reports no stencil support.
        /// </summary>
        protected bool DoesDepthFormatSupportStenciling(DX9PayloadLoader.D3DFORMAT format)
        {
            return (format == DX9PayloadLoader.D3DFORMAT.D3DFMT_D24FS8 ||   // 24-bit floating-point depth buffer with 8 bits of mapped lockable stencil.  DX 9.0c
                    format == DX9PayloadLoader.D3DFORMAT.D3DFMT_D24S8         ||   // 24-bit depth with 8-bit stencil
                    format == DX9PayloadLoader.D3DFORMAT.D3DFMT_D24X4S4       ||   // 24-bit depth buffer with 4 bits of stencil
                    format == DX9PayloadLoader.D3DFORMAT.D3DFMT_S8_LOCKABLE   ||   // lockable 8-bit stencil buffer
                    format == DX9PayloadLoader.D3DFORMAT.D3DFMT_D15S1             );// 16-bit z buffer bit depth where 15 bits are reserved for the depth channel and 1 bit is reserved for the stencil channel.

        }


        // ---------------------------------------------------------------
        // BeginWork()
        //
        // Begin graphics work.  No blocking call for DX9 version.
        //
        protected void BeginWork()
        {
            return;
        }


        //-------------------------------------------------------------------
        // HandleGraphicsApiSpecifics()
        //  This function's responsibilities:
        //   1) set the initialization flag
        //
        //  (N.B. This is a virtual function overload.)
        //
        protected override void HandleGraphicsApiSpecifics(List<uint> flags)
        {
            // Set initialization flag - only reason we even have this in this function
            // instead of in the constructor.
            lock (m_resetEventDX9)
            {
                // The data-block lookup runs only once per roustabout; later calls skip it because
                // m_bInit is already set.
                if (!m_bInit)
                {
                    // GetDataBlocks answers through GotDX9DataBlocks, which signals
                    // m_resetEventDX9; WaitOne then blocks this thread until the subtype and size
                    // maps are filled. If the callback never fires, this call waits forever while
                    // it holds the lock.
                    MrsCutie.GetDataBlocks(m_renderTargetIdList, new DataBlocksCallback(this.GotDX9DataBlocks));
                    m_resetEventDX9.WaitOne();
                    // The flag is set only after the callback has signalled, so a second caller
                    // blocked on the lock never sees a partly filled map.
                    m_bInit = true;
                }
            }
        }

        /// <summary>
        /// This is the callback for GetDataBlocks. It records each block's subtype and
        /// initialization buffer size by Id, and a repeated Id overwrites the earlier entry.
        /// </summary>
        private void GotDX9DataBlocks(List<DataBlock> dataBlocks)
        {
            lock (m_dictionaryLock)
            {
                foreach (DataBlock dataBlock in dataBlocks)
                {
                    m_dbSubType[dataBlock.Id] = dataBlock.MyLiaison.SubType;
                    m_dbInitializationBufferSize[dataBlock.Id] = (uint)dataBlock.MyLiaison.InitializationBufferSize;
                }
            }

            // The signal is sent after the dictionary lock is released, so the waiting thread can
            // read the maps straight away.
            m_resetEventDX9.Set();
        }


        //-------------------------------------------------------------------
        // HandleDepthStencilSpecifics()
        //  This function's responsibilities:
        //   1) set the initialization flag
        //   2) Handle setting the display lists
        //
        //  (N.B. This is a virtual function overload.)
        //
        protected override void HandleDepthStencilSpecifics( List<uint> flags )
        {
            // Call standard chrono code
            HandleGraphicsApiSpecifics( flags );

            // Figure out what depth stencil combinations there are
            m_dsErgIdList         = m_ergIdList;
            // These lists are shared references, not copies, so later changes to the base lists
            // also show up in the depth-stencil lists.
            m_dsRenderTargetIdList = m_renderTargetIdList;
            m_dsDepthStencilIdList = m_depthStencilIdList;

            m_dsErgRTFlagList.Clear();
            // A zero-width or zero-height viewport marks every render target as invalid for
            // depth-stencil use. All flags get the same value because only one viewport is
            // checked.
            bool bValidRTSize = ( m_viewport.Height != 0 ) && ( m_viewport.Width != 0 );
            for( int i = 0; i < m_ergRTFlagList.Count; i++ )
            {
                m_dsErgRTFlagList.Add( bValidRTSize );
            }
        }


        //-------------------------------------------------------------------
        // GetColorBufferIds()
        //  This function's responsibilities:
        //   1) create a collection of appropriate ids
        //
        //  (N.B. This is a virtual function overload.)
        //

        protected override List<ID> GetColorBufferIds(List<ID> renderTargetIdList)
        {
            // Each buffer kind is given its own clones of the render-target blocks, so the views
            // can change without touching the captured originals.
            return CloneDataBlocks(renderTargetIdList);
        }


        //-------------------------------------------------------------------
        // GetOverdrawBufferIds()
        //  This function's responsibilities:
        //   1) create a collection of appropriate ids
        //
        //  (N.B. This is a virtual function overload.)
        //

        protected override List<ID> GetOverdrawBufferIds(List<ID> renderTargetIdList)
        {
            return CloneDataBlocks(renderTargetIdList);
        }


        //-------------------------------------------------------------------
        // GetDepthBufferIds()
        //  This function's responsibilities:
        //   1) create a collection of appropriate ids
        //
        //  (N.B. This is a virtual function overload.)
        //
        protected override List<ID> GetDepthBufferIds(List<ID> renderTargetIdList)
        {
            return CloneDataBlocks(renderTargetIdList);
        }


        //-------------------------------------------------------------------
        // GetStencilBufferIds()
        //  This function's responsibilities:
        //   1) create a collection of appropriate ids
        //
        //  (N.B. This is a virtual function overload.)
        //
        protected override List<ID> GetStencilBufferIds(List<ID> renderTargetIdList)
        {
            return CloneDataBlocks(renderTargetIdList);
        }

        // ---------------------------------------------------------------
        // Cleanup()
        //
        // Release the elements to reclaim
        //
        protected override void Cleanup(List<ID> elementsToReclaim)
        {
            // Hands the reclaimed element IDs back to MrsCutie so the cloned blocks can be freed.
            MrsCutie.AllDone(elementsToReclaim);
        }

        protected override void ProcessDepthStencilResource()
        {
            // do nothing special, its handled by the common code
        }

        // ---------------------------------------------------------------
        //  HandleZeroColorBuffers()
        //
        protected override void HandleZeroColorBuffers()
        {
            // With no colour targets the depth-stencil ID is reset to 0, so downstream
            // rasterization treats the draw as fully rendered.
            if (this.m_renderTargetResources.Count == 0)
            {
                // In the case where we have an empty target list, I definitely want this to be empty here,
                // because later it is sent to the ERG rasterization code, which will reset
                // the ERG code to its original value (fully rendered).
                //
                m_depthStencilBufferID = (ID)0u;
            }

        }
    }
};
