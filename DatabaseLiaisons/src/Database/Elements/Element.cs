/*
 * Base for elements that pair a fixed global ID with a liaison object; derived classes assign
 * m_liaison and decide how ClearLiaisons replaces it. OriginalLiaison and
 * InvalidateModifiedLiaison throw a managed method-not-available error unless a derived class
 * overrides them.
 */
using DBCommon;
using Database.Liaisons;
using Database.Liaisons.DX11;
using Database.Liaisons.DXGI;

namespace Database.Elements
{
    /// <summary>
    /// This abstract class is the base for all logical playable elements
    /// </summary>
    public abstract class Element
    {
        protected readonly ID m_id;
        /// <summary>
        /// Not set here; it stays null until a derived constructor assigns it, as the log entry
        /// element does.
        /// </summary>
        protected LiaisonsBase m_liaison;

        public Element(ID id)
        {
            m_id = id;
        }

        /// <summary>
        /// The global ID of this element
        /// </summary>
        public ID Id
        {
            get { return m_id; }
        }

        public LiaisonsBase Liaison
        {
            get { return m_liaison; }
        }

        public virtual LiaisonsBase OriginalLiaison
        {
            get { throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.MEC_ELEMENTS_LIAISONS, GT.MANAGED_RETURN.MR_METHOD_NOT_AVAILABLE, "OriginalLiaison should only be used for the derived classes"); }
        }

        public virtual void InvalidateModifiedLiaison()
        {
            throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.MEC_ELEMENTS_LIAISONS, GT.MANAGED_RETURN.MR_METHOD_NOT_AVAILABLE, "InvalidateModifiedLiaison() should only be used for the derived classes");
        }

        public abstract void ClearLiaisons();
    }
}
