/*
 * Database-backed Id that names an object by a query key (element number and block index) plus a
 * kind tag, with a text form of one kind letter followed by both key fields in fixed-width
 * hexadecimal. The empty kind is just the letter "o". The static init must run first, because
 * parsing and formatting both use the hex widths it computes. Detail ids look up their detail key
 * through the IQueryable source once, on first use, and cache it. Equality, hashing and ordering
 * look only at the key, never at the kind.
 */
using System;
using System.Text;
using syvoZa;
using System.Runtime.InteropServices;

namespace PaCore.DataBase
{
    using Id = PaObjectModel.Id;

    class privateDbId : Id
    {

        /// <summary>
        /// Empty id with a default key; its ToString gives "o".
        /// </summary>
        public privateDbId(IQueryable db)
        {
            m_db = db;
            m_objecttype = IdType.Empty;
            m_queryId = new key_DB_ID_QUERY();
        }

        /// <summary>
        /// Rejects IdType.Empty, so any id built through this overload has a kind that formats with
        /// its key.
        /// </summary>
        public privateDbId(IQueryable db, IdType ot, key_DB_ID_QUERY qid)
        {
            m_db = db;
            m_objecttype = ot;
            if (ot == IdType.Empty)
            {
                throw new System.InvalidOperationException("can't init id without type");
            }
            m_queryId = qid;
        }

        /// <summary>
        /// Parses ToString output. If ELEMENT_NUM is a byte and BLOCK_INDEX a UInt32, the widths
        /// are 2 and 8, and "q0a0000001f" yields element 0x0a and block 0x1f. An empty string
        /// throws from s[0], a short string throws from Substring, and non-hex digits throw from
        /// Convert. For "o" the key stays at its default.
        /// </summary>
        public privateDbId(IQueryable db, String s)
        {
            // throws system.invalidopexception if the parse fails
            if (null == s)
            {
                m_objecttype = IdType.Empty;
                throw new System.InvalidOperationException();
            }

            switch (s[0])
            {

                case 'q':
                    m_objecttype = IdType.QueryID_Detail;
                    m_queryId.ELEMENT_NUM = System.Convert.ToByte(s.Substring(1, m_queryIdBlockElementBytes), 16);
                    m_queryId.BLOCK_INDEX = System.Convert.ToUInt32(s.Substring(1 + m_queryIdBlockElementBytes, m_queryIdBlockIndexBytes), 16);
                    break;
                case 'Q':
                    m_objecttype = IdType.QueryID_NonDetail;
                    m_queryId.ELEMENT_NUM = System.Convert.ToByte(s.Substring(1, m_queryIdBlockElementBytes), 16);
                    m_queryId.BLOCK_INDEX = System.Convert.ToUInt32(s.Substring(1 + m_queryIdBlockElementBytes, m_queryIdBlockIndexBytes), 16);
                    break;
                case 'x':
                    m_objecttype = IdType.QueryID_HW_CTX;
                    m_queryId.ELEMENT_NUM = System.Convert.ToByte(s.Substring(1, m_queryIdBlockElementBytes), 16);
                    m_queryId.BLOCK_INDEX = System.Convert.ToUInt32(s.Substring(1 + m_queryIdBlockElementBytes, m_queryIdBlockIndexBytes), 16);
                    break;
                case 'o':
                    m_objecttype = IdType.Empty;
                    break;
                default:
                    throw new System.InvalidOperationException();
            }

            m_db = db;
        }

        /// <summary>
        /// Each width is a count of hex digits, two per byte of the key field's type: 2 for a
        /// one-byte field, 8 for a four-byte field.
        /// </summary>
        public static void init()
        {
            key_DB_ID_QUERY foo = new key_DB_ID_QUERY();
            m_queryIdBlockIndexBytes = 2 * Marshal.SizeOf(foo.BLOCK_INDEX.GetType());
            m_queryIdBlockElementBytes = 2 * Marshal.SizeOf(foo.ELEMENT_NUM.GetType());
        }

        /// <summary>
        /// Fixed-width padding lets the output parse back through the string constructor; a kind
        /// not listed returns an empty string.
        /// </summary>
        public override string ToString()
        {
            StringBuilder s = null;
            switch (m_objecttype)
            {
                case IdType.QueryID_Detail:
                    s = new System.Text.StringBuilder("q");
                    s.Append(string.Format("{0:x" + m_queryIdBlockElementBytes + "}{1:x" + m_queryIdBlockIndexBytes + "}", m_queryId.ELEMENT_NUM, m_queryId.BLOCK_INDEX));
                    break;
                case IdType.QueryID_NonDetail:
                    s = new System.Text.StringBuilder("Q");
                    s.Append(string.Format("{0:x" + m_queryIdBlockElementBytes + "}{1:x" + m_queryIdBlockIndexBytes + "}", m_queryId.ELEMENT_NUM, m_queryId.BLOCK_INDEX));
                    break;
                case IdType.QueryID_HW_CTX:
                    s = new System.Text.StringBuilder("x");
                    s.Append(string.Format("{0:x" + m_queryIdBlockElementBytes + "}{1:x" + m_queryIdBlockIndexBytes + "}", m_queryId.ELEMENT_NUM, m_queryId.BLOCK_INDEX));
                    break;
                case IdType.Empty:
                    s = new System.Text.StringBuilder("o");
                    break;
            }
            if (null != s)
            {
                return s.ToString();
            }
            return "";
        }

        /// <summary>
        /// Only QueryID_Detail counts as a detail object; for a hardware-context id
        /// DBFile.BreakError runs first, and the result is still false.
        /// </summary>
        public bool bIsDetailObject
        {
            get
            {
                if (m_objecttype == IdType.QueryID_HW_CTX)
                {
                    DBFile.BreakError();
                }
                return (m_objecttype == IdType.QueryID_Detail);
            }
        }

        /// <summary>
        /// The first read looks the key up in the selectable detail tree and caches it in
        /// m_key_detail. bNeedsInit is cleared whether or not the lookup found anything, so a miss
        /// returns the default key and is never retried.
        /// </summary>
        public key_DETAIL_OBJECT DetailObjectKey
        {
            get
            {
                data_DETAIL_OBJECT d = new data_DETAIL_OBJECT();
                if (m_objecttype == IdType.QueryID_Detail)
                {
                    if (bNeedsInit)
                    {
                        IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> tempTree = m_db.GetSelectableDetailObjectTree();
                        bool found = tempTree.Get(m_queryId, ref m_key_detail, ref d);
                        bNeedsInit = false;
                    }
                }
                else
                {
                    throw new System.InvalidOperationException("ID does not represent a detail object.");
                }
                return m_key_detail;
            }
        }

        /// <summary>
        /// Returns the raw low byte of a representative PaObjectType value for each kind, cast
        /// unchecked so that wider enum values truncate instead of throwing; this is not the packed
        /// code from dbTypeConverter.
        /// </summary>
        public byte GetObjectType()
        {
            switch (m_objecttype)
            {
                case IdType.Empty:
                    return (byte)0;
                case IdType.QueryID_HW_CTX:
                    return unchecked((byte)PaCore.PaObjectModel.PaObjectType.HardwareContext);
                case IdType.QueryID_Detail:
                    return unchecked((byte)PaCore.PaObjectModel.PaObjectType.Task);
                case IdType.QueryID_NonDetail:
                    return unchecked((byte)PaCore.PaObjectModel.PaObjectType.PaObject);
            }
            throw new System.InvalidOperationException();
        }

        public key_DB_ID_QUERY GetQueryId()
        {
            return m_queryId;
        }

        // Object overrides.
        public override bool Equals(Object o)
        {
            if (null == o)
            {
                return false;
            }

            // Any object that is not a privateDbId, including other Id subclasses, is unequal.
            privateDbId rhs = o as privateDbId;

            if (null == rhs)
            {
                return false;
            }

            return (0 == CompareTo(o));
        }

        /// <summary>
        /// XOR of the two key fields; ids that Equals treats as equal get the same hash, because
        /// both use only the key.
        /// </summary>
        public override int GetHashCode()
        {
            return (int)(this.m_queryId.BLOCK_INDEX ^ this.m_queryId.ELEMENT_NUM);
        }

        ///  Note: Compare treats 2 invalid ids as equal.
        public override int CompareTo(Object obj)
        {
            // Orders by BLOCK_INDEX, then by ELEMENT_NUM; a null or non-privateDbId argument
            // returns 1.
            privateDbId other = obj as privateDbId;

            // this will return not-equal if the obj is null or empty.
            // if obj is equal to me, we also return equal.
            if ((null != other) && (m_queryId.BLOCK_INDEX == other.m_queryId.BLOCK_INDEX))
            {
                return (m_queryId.ELEMENT_NUM.CompareTo(other.m_queryId.ELEMENT_NUM));
            }
            if (null != other)
            {
                return (m_queryId.BLOCK_INDEX.CompareTo(other.m_queryId.BLOCK_INDEX));
            }
            return (1);
        }

        #region Fields
        /// <summary>
        /// Hex digit widths of the two key fields, shared by all ids and set by init.
        /// </summary>
        private static int m_queryIdBlockElementBytes;
        private static int m_queryIdBlockIndexBytes;
        private key_DETAIL_OBJECT m_key_detail;
        private IdType m_objecttype;
        private IQueryable m_db;
        private key_DB_ID_QUERY m_queryId;
        /// <summary>
        /// Cleared after the first DetailObjectKey lookup, whether it succeeded or not.
        /// </summary>
        private bool bNeedsInit = true;
        #endregion Fields
    }
}
