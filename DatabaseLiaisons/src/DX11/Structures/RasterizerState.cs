/*
 * Wraps a loaded D3D11 rasterizer state so that display overrides can be applied to a copy.
 * PopulateFromLoader stores the loaded description, encodes a clone as a new committed resource,
 * and registers ToBufferPrework. Before the clone is written out, ToBufferPrework refreshes the
 * clone's description from the stored one and applies the override flags.
 */
using static Database.Liaisons.DX11.DX11PayloadLoader;
using Database.Liaisons.DX10;
using Database.Elements;
using static Database.FrameDB;

namespace Database.Liaisons.DX11.Structures
{
    public class RasterizerState : Database.Liaisons.DX1x.Structures.RasterizerStateBase
    {
        protected D3D11_RASTERIZER_DESC m_cloneDesc;

        public RasterizerState()
            : base((ushort)RESINFO_TYPE.RESINFO_ID3D11RASTERIZERSTATE)
        {
        }

        public Database.Elements.Resource PopulateFromLoader(ID3D11RasterizerStateRsc rsc)
        {
            m_desc = new DX10PayloadLoader.D3D10_RASTERIZER_DESC();

            CopyDesc(m_desc, rsc.ResDesc);

            DX10PayloadLoader.ID3D10RasterizerStateRsc clone = new DX10PayloadLoader.ID3D10RasterizerStateRsc();
            clone.ParentID = rsc.ParentID;

            clone.ResDesc = new DX10PayloadLoader.D3D10_RASTERIZER_DESC();
            CopyDesc(clone.ResDesc, rsc.ResDesc);
            byte[] cloneData = DX10PayloadLoader.EncodeID3D10RasterizerStateRsc(clone);

            // The clone is sized to the encoded bytes and filled from them before it is committed.
            m_cloneResource = MrsCutie.CreateNewResource(m_resinfo_type, (uint)cloneData.Length, true);
            m_cloneResource.MyLiaison.FromBuffer(cloneData, m_resinfo_type);
            MrsCutie.CommitCreatedElement(m_cloneResource);

            m_cloneDesc = ((ID3D11RasterizerStateRsc)((Resource)m_cloneResource.MyLiaison).ResourcePayload).ResDesc;
            ((Resource)m_cloneResource.MyLiaison).RegisterPreToBuffer(ToBufferPrework);

            return m_cloneResource;
        }
        protected void ToBufferPrework()
        {
            // Copying first resets the clone on every call, so an override removed since the last
            // write no longer shows. Overrides only set values: flags 3 gives wireframe fill with
            // scissor enabled, and no flags leaves the description as loaded.
            CopyDesc(m_cloneDesc, m_desc);
            foreach (uint flags in m_overrides)
            {
                if ((flags & 1u) != 0)
                    m_cloneDesc.FillMode = D3D11_FILL_MODE.D3D11_FILL_WIREFRAME;
                if ((flags & 2u) != 0)
                    m_cloneDesc.ScissorEnable = true;
            }
        }
    }
}
