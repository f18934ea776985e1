/*
 * Represents a region-boundary entry in the log: a LogEntry fixed to CALL_TYPE.REGION_BOUNDARY
 * that carries the first and last erg IDs and an erg count. The constructor sets none of these.
 * Callers fill them through the plain properties, and ErgCount stays 0 until it is assigned.
 */
using Database.Liaisons;

using DBCommon;

namespace Database.Elements
{
    public class Region : LogEntry
    {
        #region Fields

        ID m_ergStart;

        ID m_ergEnd;

        int m_ergCount;

        #endregion

        #region Constructors

        public Region( ID id)
            :base(id, CALL_TYPE.REGION_BOUNDARY)
        {
        }
        #endregion

        #region Public Methods

        public ID ErgStart
        {
            set
            {
                this.m_ergStart =value;
            }
            get
            {
                return m_ergStart;
            }
        }

        public ID ErgEnd
        {
            set
            {
                this.m_ergEnd =value;
            }
            get
            {
                return m_ergEnd;
            }
        }

        public int ErgCount
        {
            set
            {
                m_ergCount =value;
            }
            get
            {
                return m_ergCount;
            }
        }

        #endregion
    }
}
