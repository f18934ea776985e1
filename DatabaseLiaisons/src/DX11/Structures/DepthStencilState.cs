/*
 * Builds an editable copy of a loaded DX11 depth-stencil state and keeps that copy's description
 * in step with edits and override flags. PopulateFromLoader converts the loaded description into
 * the base class's DX10-form m_desc. It encodes that description into a new resource, commits the
 * resource, and keeps the new resource's own DX11 description as m_cloneDesc. It then registers
 * ToBufferPrework through RegisterPreToBuffer. That method rebuilds m_cloneDesc from m_desc and
 * applies the active overrides, so PopulateFromLoader must run first.
 */
using System.ComponentModel.Design;
using FrameElementsManaged;
using Database.Liaisons;
using Database.Liaisons.DX11;
using Database.Liaisons.DX1x.Structures;
using DX10PayloadLoader = Database.Liaisons.DX10.DX10PayloadLoader;
using D3D10_DEPTH_STENCIL_DESC = Database.Liaisons.DX10.DX10PayloadLoader.D3D10_DEPTH_STENCIL_DESC;
using D3D10_DEPTH_STENCILOP_DESC = Database.Liaisons.DX10.DX10PayloadLoader.D3D10_DEPTH_STENCILOP_DESC;

namespace Database.Liaisons.DX11.Structures
{
    //==========================================================================
    public class DepthStencilState : DepthStencilStateBase
    {
        /// <summary>
        /// Description read from the new resource's decoded payload; ToBufferPrework overwrites its
        /// fields each time it runs.
        /// </summary>
        protected DX11PayloadLoader.D3D11_DEPTH_STENCIL_DESC m_cloneDesc;

        /// <summary>
        /// Passes the DX11 depth-stencil type id to the base, which stores it for creating and
        /// filling the new resource.
        /// </summary>
        public DepthStencilState()
            : base((ushort)DX11PayloadLoader.RESINFO_TYPE.RESINFO_ID3D11DEPTHSTENCILSTATE) { }

        public Elements.Resource PopulateFromLoader(DX11PayloadLoader.ID3D11DepthStencilStateRsc rsc)
        {
            // m_desc gets the loaded values in DX10 form; the properties edit it and
            // ToBufferPrework copies from it.
            m_desc = new D3D10_DEPTH_STENCIL_DESC();
            m_desc.FrontFace = new D3D10_DEPTH_STENCILOP_DESC();
            m_desc.BackFace = new D3D10_DEPTH_STENCILOP_DESC();
            CopyDesc(m_desc, rsc.ResDesc);
            // A separate DX10 record with the same parent id and description, built only to be
            // encoded as the new resource's first bytes.
            DX10PayloadLoader.ID3D10DepthStencilStateRsc depthStencilStateRsc = new DX10PayloadLoader.ID3D10DepthStencilStateRsc();
            {
                depthStencilStateRsc.ParentID = rsc.ParentID;
                depthStencilStateRsc.ResDesc = new DX10PayloadLoader.D3D10_DEPTH_STENCIL_DESC();
                depthStencilStateRsc.ResDesc.FrontFace = new D3D10_DEPTH_STENCILOP_DESC();
                depthStencilStateRsc.ResDesc.BackFace = new D3D10_DEPTH_STENCILOP_DESC();
                CopyDesc(depthStencilStateRsc.ResDesc, rsc.ResDesc);
            }

            byte[] newBuff = DX10PayloadLoader.EncodeID3D10DepthStencilStateRsc(depthStencilStateRsc);

            // The encoded length sizes the new resource and the stored type id names its kind;
            // FromBuffer fills it before the commit.
            m_cloneResource = FrameDB.MrsCutie.CreateNewResource((ushort)m_resinfo_type, (uint)newBuff.Length, true);
            ((Resource)m_cloneResource.MyLiaison).FromBuffer(newBuff, m_resinfo_type);
            FrameDB.MrsCutie.CommitCreatedElement(m_cloneResource);

            // Read after FromBuffer, so the description comes from the new resource's own payload,
            // cast to the DX11 record form.
            m_cloneDesc = ((DX11PayloadLoader.ID3D11DepthStencilStateRsc)((Resource)m_cloneResource.MyLiaison).ResourcePayload).ResDesc;

            ((Resource)m_cloneResource.MyLiaison).RegisterPreToBuffer(ToBufferPrework);

            return m_cloneResource;
        }

        /// <summary>
        /// Copying m_desc first means each run starts from the edited values, so an override no
        /// longer listed stops applying. Each m_overrides entry is tested as a bit mask with
        /// OverrideState values as bit positions: 5 (bits 0 and 2) turns off depth and stencil
        /// testing but leaves the write mask as edited.
        /// </summary>
        protected void ToBufferPrework()
        {
            CopyDesc(m_cloneDesc, m_desc);

            foreach (uint i in m_overrides)
            {
                if ((i & (1u << (int)DepthStencilState.OverrideState.DisableZTest)) != 0)
                    m_cloneDesc.DepthEnable = false;

                if ((i & (1u << (int)DepthStencilState.OverrideState.DisableZWrite)) != 0)
                    m_cloneDesc.DepthWriteMask = DX11PayloadLoader.D3D11_DEPTH_WRITE_MASK.D3D11_DEPTH_WRITE_MASK_ZERO;

                if ((i & (1u << (int)DepthStencilState.OverrideState.DisableStencil)) != 0)
                    m_cloneDesc.StencilEnable = false;
            }
        }
    }
}
