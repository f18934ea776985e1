/*
 * Mirrors Direct3D 10 rasterizer and depth-stencil state objects into the frame database as
 * committed clone resources whose descriptions can be altered by overrides. PopulateFromLoader
 * keeps a private copy of the loaded description in m_desc. It then encodes a second copy into a
 * new resource, commits it, and keeps the clone payload's description in m_cloneDesc.
 * ToBufferPrework is hooked onto the clone through RegisterPreToBuffer; it resets m_cloneDesc from
 * m_desc and then applies every entry of m_overrides. As a result, m_desc stays the unchanged
 * baseline and only the clone carries overrides.
 */
using System;

namespace Database.Liaisons.DX10.Structures
{
    public class RasterizerState : Liaisons.DX1x.Structures.RasterizerStateBase
    {
        /// <summary>
        /// Description read back from the clone resource's decoded payload; ToBufferPrework writes
        /// into this object, never into m_desc.
        /// </summary>
        protected DX10PayloadLoader.D3D10_RASTERIZER_DESC m_cloneDesc;

        public RasterizerState()
            : base(58)
        {
        }

        public Elements.Resource PopulateFromLoader(DX10PayloadLoader.ID3D10RasterizerStateRsc rsc)
        {
            // m_desc is a separate copy of the loader's description, so edits made to the clone
            // never reach the baseline that ToBufferPrework restores from.
            m_desc = new DX10PayloadLoader.D3D10_RASTERIZER_DESC();
            CopyDesc(m_desc, rsc.ResDesc);

            DX10PayloadLoader.ID3D10RasterizerStateRsc clonePayload = new DX10PayloadLoader.ID3D10RasterizerStateRsc();
            clonePayload.ParentID = rsc.ParentID;
            clonePayload.ResDesc = new DX10PayloadLoader.D3D10_RASTERIZER_DESC();
            CopyDesc(clonePayload.ResDesc, rsc.ResDesc);

            // The clone payload is encoded to bytes so the new resource can be sized to
            // encoding.Length and filled through FromBuffer before it is committed.
            Byte[] encoding = DX10PayloadLoader.EncodeID3D10RasterizerStateRsc(clonePayload);
            m_cloneResource = FrameDB.MrsCutie.CreateNewResource(m_resinfo_type, (UInt32)encoding.Length, true);
            m_cloneResource.MyLiaison.FromBuffer(encoding, m_resinfo_type);
            FrameDB.MrsCutie.CommitCreatedElement(m_cloneResource);
            // Taken after FromBuffer and the commit, so m_cloneDesc comes from the payload the
            // clone resource itself holds.
            m_cloneDesc = ((DX10PayloadLoader.ID3D10RasterizerStateRsc)(m_cloneResource.MyLiaison as Database.Liaisons.DX10.Resource).ResourcePayload).ResDesc;

            (m_cloneResource.MyLiaison as Database.Liaisons.DX10.Resource).RegisterPreToBuffer(ToBufferPrework);

            return m_cloneResource;
        }

        protected void ToBufferPrework()
        {
            // Restoring from m_desc first means an override removed from m_overrides stops
            // applying on the next call instead of lingering from an earlier one.
            CopyDesc(m_cloneDesc, m_desc);
            // render state overrides
            foreach (var ovid in m_overrides)
            {
                // wireframe fill mode override
                if ((ovid & 0x1) != 0)
                {
                    // Each entry is tested bit by bit, so one entry can carry several overrides:
                    // an entry of 3 forces wireframe here and enables scissor below.
                    m_cloneDesc.FillMode = DX10PayloadLoader.D3D10_FILL_MODE.D3D10_FILL_WIREFRAME;
                }
                // scissor override in rasterizer states
                if ((ovid & 0x2) != 0)
                {
                    m_cloneDesc.ScissorEnable = true;
                }
            }
        }
    }

    /// <summary>
    /// Direct3D 10 depth-stencil state, kept like the rasterizer state: a committed clone whose
    /// description is rebuilt from the original, plus the overrides, each time it is serialised.
    /// </summary>
    public class DepthStencilState : Liaisons.DX1x.Structures.DepthStencilStateBase
    {
        protected DX10PayloadLoader.D3D10_DEPTH_STENCIL_DESC m_cloneDesc;

        public DepthStencilState()
            : base((ushort)DX10PayloadLoader.RESINFO_TYPE.RESINFO_ID3D10DEPTHSTENCILSTATE)
        {
        }

        public Elements.Resource PopulateFromLoader(DX10PayloadLoader.ID3D10DepthStencilStateRsc rsc)
        {
            m_desc = new DX10PayloadLoader.D3D10_DEPTH_STENCIL_DESC();
            // Both face descriptions are created before CopyDesc runs, here and again for the
            // clone payload below.
            m_desc.FrontFace = new DX10PayloadLoader.D3D10_DEPTH_STENCILOP_DESC();
            m_desc.BackFace = new DX10PayloadLoader.D3D10_DEPTH_STENCILOP_DESC();
            CopyDesc(m_desc, rsc.ResDesc);

            DX10PayloadLoader.ID3D10DepthStencilStateRsc clonePayload = new DX10PayloadLoader.ID3D10DepthStencilStateRsc();
            clonePayload.ParentID = rsc.ParentID;
            clonePayload.ResDesc = new DX10PayloadLoader.D3D10_DEPTH_STENCIL_DESC();
            clonePayload.ResDesc.FrontFace = new DX10PayloadLoader.D3D10_DEPTH_STENCILOP_DESC();
            clonePayload.ResDesc.BackFace = new DX10PayloadLoader.D3D10_DEPTH_STENCILOP_DESC();
            CopyDesc(clonePayload.ResDesc, rsc.ResDesc);

            Byte[] encoding = DX10PayloadLoader.EncodeID3D10DepthStencilStateRsc(clonePayload);
            m_cloneResource = FrameDB.MrsCutie.CreateNewResource(m_resinfo_type, (UInt32)encoding.Length, true);
            m_cloneResource.MyLiaison.FromBuffer(encoding, m_resinfo_type);
            FrameDB.MrsCutie.CommitCreatedElement(m_cloneResource);
            m_cloneDesc = ((DX10PayloadLoader.ID3D10DepthStencilStateRsc)(m_cloneResource.MyLiaison as Database.Liaisons.DX10.Resource).ResourcePayload).ResDesc;

            (m_cloneResource.MyLiaison as Database.Liaisons.DX10.Resource).RegisterPreToBuffer(ToBufferPrework);

            return m_cloneResource;
        }

        protected void ToBufferPrework()
        {
            CopyDesc(m_cloneDesc, m_desc);
            foreach (uint i in m_overrides)
            {
                // Here the bits come from OverrideState positions, and every bit set in an entry
                // applies; for example, an entry with only the DisableZWrite bit keeps depth
                // testing but writes no depth.
                if ((i & (1u << (int)OverrideState.DisableZTest)) != 0)
                    m_cloneDesc.DepthEnable = false;
                if ((i & (1u << (int)OverrideState.DisableZWrite)) != 0)
                    m_cloneDesc.DepthWriteMask = DX10PayloadLoader.D3D10_DEPTH_WRITE_MASK.D3D10_DEPTH_WRITE_MASK_ZERO;
                if ((i & (1u << (int)OverrideState.DisableStencil)) != 0)
                    m_cloneDesc.StencilEnable = false;
            }
        }
    }
}
