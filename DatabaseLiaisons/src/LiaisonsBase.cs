/*
 * Base for liaisons bound to one element ID. It keeps three linked change flags, plus a subtype
 * and an initialization buffer size that subclasses set. One Officer is shared by every liaison
 * through a static property. Subclasses supply the element's data dependencies and the conversion
 * to and from byte buffers. The Officer must be assigned before MisterOfficer is read, or the
 * getter throws.
 */
using System.Collections.Generic;
using System.Linq;
using DBCommon;
using Database.Elements;


namespace Database.Liaisons
{
    /// <summary>
    /// This is the base class for all liaisons.  A liaison is an API-specific or C#-bridge-specific implementation of a given datatype.
    /// </summary>
    public abstract class LiaisonsBase
    {
        #region Convenience_Storage

        private bool m_dirty;
        private bool m_hasBeenModified;
        private bool m_hasBeenSullied;

        /// <summary>
        /// Static, so one instance serves every liaison of every subclass; it is set and read only
        /// through MisterOfficer.
        /// </summary>
        private static Officer g_officer; // static singleton

        protected ushort m_subtype;
        protected int m_initializationBufferSize;

        readonly protected ID m_elementId;


        #endregion

        #region Subclass Access Required

        abstract public List<ID> GetDataDependencies();
        
        #endregion

        #region Public API
                
        public LiaisonsBase(ID elementId)
        {
            // Initialize the per-element variables.
            this.m_elementId = elementId;
        }

        public bool Dirty
        {
            get { return m_dirty; }
            // Setting true also latches HasBeenModified and HasBeenSullied. Setting false clears
            // only the dirty bit, so the other two stay true until cleared through their own
            // setters.
            set 
            { 
                m_dirty = value;
                if (value)
                {
                    m_hasBeenModified = true;
                    m_hasBeenSullied = true;
                }
            }
        }
  
        public bool HasBeenSullied
        {
            get { return m_hasBeenSullied; }
            set { m_hasBeenSullied = value; }
        }

        public bool HasBeenModified
        {
            get { return m_hasBeenModified; }
            // Clearing this flag also clears Dirty, while HasBeenSullied is left as it is.
            set
            {
                m_hasBeenModified = value;
                if (!value)
                {
                    m_dirty = false;
                }
            }
        }

        public ushort SubType
        {
            get
            {
                return this.m_subtype;
            }
        }

        public int InitializationBufferSize
        {
            get
            {
                return m_initializationBufferSize;
            }
        }

        public static Officer MisterOfficer
        {
            get
            {
                if (g_officer == null)
                {
                    throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.GT_MEC_INVALID_OPERATION,
                                                    GT.MANAGED_RETURN.GT_MR_INTERNAL_ERROR,
                                                    "MisterOfficer has not been assigned and can't be retrieved.");
                }
                return g_officer;
            }
            // The outgoing officer is cleaned up before being replaced. Assigning null after one
            // was set cleans it up and makes the getter throw from then on.
            set
            {
                if (g_officer != null)
                {
                    g_officer.CleanUp();
                }
                g_officer = value;
            }
        }
        #endregion

        #region Virtual_Functions_To_Load_Save

        /// <summary>
        /// Loads an element from a previously existing data buffer with the specified subtype.
        /// </summary>
        abstract public void FromBuffer(byte[] buffer, ushort subtype);

        /// <summary>
        /// Saves an element to a C#-allocated byte array.
        /// </summary>
        abstract public byte[] ToBuffer();
        #endregion
    }
}
