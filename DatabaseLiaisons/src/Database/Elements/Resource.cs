using System.Diagnostics.Contracts;

using Database.Liaisons;

namespace Database.Elements
{
    /// <summary>
    /// This is a database resource element.  This contains access to public methods and data to
    /// elements in the database, authored engineer resources, assets, shaders, data blocks, etc.
    /// </summary>
    public class Resource : Element
    {
        public Resource(DBCommon.ID id)
            : base(id)
        {
            // Every resource gets its liaison from the MisterOfficer factory when it is
            // constructed.
            m_liaison = LiaisonsBase.MisterOfficer.SudoMakeMeAResource(id);
        }

        public DBCommon.ID Data
        {
            get { return this.m_data; }
        }

        public new Liaisons.Resource MyLiaison
        {
            get { return (Liaisons.Resource)this.m_liaison; }
        }

        public override void ClearLiaisons()
        {
            // Replaces the liaison with a fresh one for the same ID, discarding any state the old
            // one held.
            this.m_liaison = LiaisonsBase.MisterOfficer.SudoMakeMeAResource(m_id);
        }

        // DATA
        private DBCommon.ID m_data = (DBCommon.ID)0u;
    }

    /// <summary>
    /// This is a database data element.  This contains access to public methods and data to
    /// elements in the database, game resource data, and scene data.
    /// </summary>
    public class DataBlock : Element
    {
        /// <summary>
        /// A transient block gets a different liaison kind, chosen once at construction.
        /// </summary>
        public DataBlock(DBCommon.ID id, bool transient)
            : base(id)
        {
            m_transient = transient;
            if (transient)
            {
                m_liaison = LiaisonsBase.MisterOfficer.SudoMakeMeATransientData(id);
            }
            else
            {
                m_liaison = LiaisonsBase.MisterOfficer.SudoMakeMeAData(id);
            }
        }

        public new Liaisons.Data MyLiaison
        {
            get { return (Liaisons.Data)this.m_liaison; }
        }

        public override void ClearLiaisons()
        {
            // Clearing creates a fresh liaison of the same kind the block was built with.
            if (m_transient)
            {
                this.m_liaison = LiaisonsBase.MisterOfficer.SudoMakeMeATransientData(m_id);
            }
            else
            {
                this.m_liaison = LiaisonsBase.MisterOfficer.SudoMakeMeAData(m_id);
            }
        }

        // DATA
        private bool m_transient;
    }

}
