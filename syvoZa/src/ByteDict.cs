using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace syvoZa {
    /// <summary>
    /// 
    /// disk file btree, 
    /// nodes on disk can have different numbers of keys
    /// 
    /// keeps a pool of nodes in memory.
    /// very little overhead on disk. blocksize 4096. each node has a fixed nominal byte size - BlockSize.
    /// number of nodes stored is limited only by disk. individual nodes cached in memory.
    /// </summary>
    public abstract partial class ByteDict<TKey, TValue> {
        /// <summary>
        /// Both headers hold four ushorts' worth of bytes, filled by updateBuffer with two values:
        /// the element count (negated for branches) and the parent block index. The checks in
        /// interpretBuffer and updateBuffer break if the serialized size differs.
        /// </summary>
        protected static readonly ushort FILE_LEAF_HEADER_SIZE = sizeof(ushort) * 4;
        protected static readonly ushort FILE_BRANCH_HEADER_SIZE = sizeof(ushort) * 4;

        private static readonly ushort m_sizeTIndex = sizeof(int);
        private static readonly ushort m_sizeTKey = (ushort)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(TKey)));
        private static readonly ushort m_sizeTValue = (ushort)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(TValue)));
        private static readonly ushort m_sizeTKeyValue = (ushort)(m_sizeTKey + m_sizeTValue);
        private static readonly ushort m_sizeTKeyIndex = (ushort)(m_sizeTKey + m_sizeTIndex);
        /// <summary>
        /// A branch holds one leading child index with no key, then pairs of (key, child index).
        /// Worked example: with an 8-byte key, (4096 - 8 - 4) / 12 = 340 keys per branch.
        /// </summary>
        private static readonly ushort m_maxElementsNode = (ushort)((4096 - FILE_BRANCH_HEADER_SIZE - m_sizeTIndex) / m_sizeTKeyIndex);
        /// <summary>
        /// A leaf holds only (key, value) pairs after its header. Worked example: with an 8-byte
        /// key and 8-byte value, (4096 - 8) / 16 = 255 pairs per leaf.
        /// </summary>
        private static readonly ushort m_maxElementsLeaf = (ushort)((4096 - FILE_LEAF_HEADER_SIZE) / m_sizeTKeyValue);
        /// <summary>
        /// Room for one element beyond the maximum, because an insert first lets a node reach max +
        /// 1 and only then splits it.
        /// </summary>
        private static readonly ushort m_BranchBytes = (ushort)(FILE_BRANCH_HEADER_SIZE + m_sizeTIndex + ((m_maxElementsNode + 1) * m_sizeTKeyIndex));
        private static readonly ushort m_LeafBytes = (ushort)((FILE_LEAF_HEADER_SIZE + m_maxElementsLeaf + 1) * m_sizeTKeyValue);
        /// <summary>
        /// Every in-memory node buffer gets this size, so a node can flip between leaf and branch
        /// layouts when read from disk without reallocating.
        /// </summary>
        private static readonly ushort m_NodeMaxBytes = m_BranchBytes > m_LeafBytes ? m_BranchBytes : m_LeafBytes;

        private IDBFile m_dbf;
        private string m_tableName;
        /// <summary>
        /// The count starts at 1 for the root. readMain treats a stored 0 as a table that was
        /// created but never initialised.
        /// </summary>
        private uint m_nodeListCount = 1;   // refcount on the structure itself, which is the (first) refcount on every node
        /// <summary>
        /// Set in the constructor from the sizes of the four header fields, and used as the length
        /// of the header buffer in readMain and writeMain.
        /// </summary>
        private ushort HEADER_DATA_SIZE;

        protected int m_rootNodeIndex;
        protected ulong m_numTotalElements;

        private partial class dictNode {
            private int m_numElements;
            private int m_parent;
            private int m_myIndex;
            private bool m_bBranchNode;
            private byte[] m_buf;

            /// <summary>
            /// Byte offset of element 0 and the stride between elements, chosen by node kind. They
            /// are recomputed in interpretBuffer because the kind is only known after a read.
            /// </summary>
            private int m_elementOffsetBase;
            private int m_elementOffsetMult;


            /// <summary>
            /// Used for nodes about to be read from disk. Leaf or branch and the parent are filled
            /// in later by interpretBuffer.
            /// </summary>
            public dictNode(int index) {
                init(index);
            }

            /// <summary>
            /// Must set m_bBranchNode before init, because init chooses the element offsets from
            /// it.
            /// </summary>
            public dictNode(bool bleaf, int index, int parentIndex) {
                m_bBranchNode = !bleaf;
                m_parent = parentIndex;
                init(index);
            }

            private void init(int index) {
                m_numElements = 0;
                m_myIndex = index;
                // Buffer contents stay as they are until updateBuffer writes the header. Element
                // bytes are written in place by the setters.
                m_buf = new byte[m_NodeMaxBytes];

                m_elementOffsetBase = m_bBranchNode ? (FILE_BRANCH_HEADER_SIZE + m_sizeTIndex) : (FILE_LEAF_HEADER_SIZE);
                m_elementOffsetMult = m_bBranchNode ? m_sizeTKeyIndex : m_sizeTKeyValue;
            }

            public byte[] bytes {
                get { return m_buf; }
            }

            public void setParent(int parent) {
                m_parent = parent;
            }

            public int parentIndex {
                get { return m_parent; }
            }


            public int myIndex {
                get { return m_myIndex; }
            }

            public bool isLeaf {
                get { return !m_bBranchNode; }
            }

            //
            // changing these things require that we manipulate the block
            //
            public int Count {
                get {
                    // how many nodes or pairs of (entry,id) do we have
                    return m_numElements;
                }
            }

            /// <summary>
            /// Opens a gap at index+1 by moving later elements one slot right, then counts the new
            /// element. The caller must write the gap straight away. index may be -1, which inserts
            /// at position 0. Uses the spare max+1 slot, so Count may briefly exceed the maximum.
            /// </summary>
            public void slotShift(int index) {
                // do not tell the block about this change. maintain it in memory until we flush.
                // after the shift, there should be index+1 pairs of (key,id) in the node. this is an externally-imposed restriction.
                int numToMove = m_numElements - (index + 1);
                if (numToMove > 0) {
                    if (!m_bBranchNode) {
                        int cub = ((index + 1) * m_sizeTKeyValue) + FILE_LEAF_HEADER_SIZE;
                        Array.Copy(m_buf, cub, m_buf, cub + m_sizeTKeyValue, numToMove * m_sizeTKeyValue);
                    } else {
                        // Branch elements start after the leading child index, so offsets include
                        // m_sizeTIndex.
                        int cub = m_sizeTIndex + ((index + 1) * m_sizeTKeyIndex) + FILE_BRANCH_HEADER_SIZE;
                        Array.Copy(m_buf, cub, m_buf, cub + m_sizeTKeyIndex, numToMove * m_sizeTKeyIndex);
                    }
                }
                ++m_numElements;
            }

            /// <summary>
            /// Valid for index from -1 to Count-1. -1 reads the leading child, left of key 0. index
            /// i reads the child to the right of key i. The offset lands on the index field of pair
            /// i, or on the leading index when i = -1.
            /// </summary>
            public int childIndex(int index) {
                // this is tricky.
                //
                // Below max, we get the child index to the right of the key.
                // When we're searching with binarySearch, its convenient to return -1 if we should go left of key[0],
                // and that's what we do. Keep in mind what the allowed range of values is.
                //
                if (!m_bBranchNode) DBFile.BreakError();
                return BitConverter.ToInt32(m_buf, m_sizeTKeyIndex * (index + 1) + FILE_BRANCH_HEADER_SIZE);
            }


            /// <summary>
            /// Returns the largest element whose key is less than or equal to the given key, or -1
            /// when every key is greater. Worked example: keys [10,20,30] with a search for 25
            /// returns 1. A search for 5 returns -1. A search for 40 returns 2. The result never
            /// equals Count.
            /// </summary>
            public int binarySearch(byte[] key) {
                // 
                // if found, return the element where it was found. otherwise,
                // return the element where it should be.
                //

                int min = 0;
                // This loop finds the first element whose key is greater than or equal to the
                // search key.
                int max = m_numElements;
                while (min < max) {
                    int mid = min + ((max - min) / 2);

                    int comp = compareBuf2Key(mid, key);

                    if (comp < 0) {
                        min = mid + 1;
                    } else {
                        max = mid;
                    }
                }

                // at this point: min == max.
                if (min < m_numElements) {
                    int comp = compareBuf2Key(min, key);

                    if (comp <= 0) {
                        return min;
                    } else {
                        return min - 1;
                    }
                } else {
                    // Every key is less than the search key, so the last element is the answer.
                    return m_numElements - 1;
                }

            }


            public void getkey(int index, ref byte[] ret) {
                if (index >= m_numElements) DBFile.BreakError();
                if (!m_bBranchNode) {
                    Array.Copy(m_buf, (index * m_sizeTKeyValue) + FILE_LEAF_HEADER_SIZE, ret, 0, m_sizeTKey);
                } else {
                    Array.Copy(m_buf, m_sizeTIndex + (index * m_sizeTKeyIndex) + FILE_BRANCH_HEADER_SIZE, ret, 0, m_sizeTKey);
                }
            }

            public void getval(int index, ref byte[] ret) {
                if (index >= m_numElements) DBFile.BreakError();
                if (m_bBranchNode) DBFile.BreakError();
                Array.Copy(m_buf, m_sizeTKey + (index * m_sizeTKeyValue) + FILE_LEAF_HEADER_SIZE, ret, 0, m_sizeTValue);
            }

            /// <summary>
            /// Only shrinks. Bytes past newSize stay in the buffer but are ignored.
            /// </summary>
            public void resize(int newSize) {
                // in rare cases, we may want to make it smaller
                if (newSize >= m_numElements) DBFile.BreakError();
                m_numElements = newSize;
            }

            /// <summary>
            /// Append only: index must equal Count, so branch pairs must be added in order.
            /// </summary>
            public void addNodeKeyBlockIndex(byte[] key, int blockIndex, int index) {
                if (index != m_numElements) DBFile.BreakError();
                if (!m_bBranchNode) DBFile.BreakError();
                int cub = m_sizeTIndex + (index * m_sizeTKeyIndex) + FILE_BRANCH_HEADER_SIZE;
                Array.Copy(key, 0, m_buf, cub, m_sizeTKey);
                byte[] bytes = BitConverter.GetBytes(blockIndex);
                Array.Copy(bytes, 0, m_buf, cub + m_sizeTKey, m_sizeTIndex);
                ++m_numElements;
            }

            /// <summary>
            /// index -1 overwrites only the leading child index. No key is stored for it, so key
            /// may be null there.
            /// </summary>
            public void setNodeKeyBlockIndex(byte[] key, int blockIndex, int index) {
                if (index >= m_numElements) DBFile.BreakError();
                if (!m_bBranchNode) DBFile.BreakError();
                int cub = m_sizeTIndex + (index * m_sizeTKeyIndex) + FILE_BRANCH_HEADER_SIZE;
                if (index >= 0) {
                    Array.Copy(key, 0, m_buf, cub, m_sizeTKey);
                }
                byte[] bytes = BitConverter.GetBytes(blockIndex);
                Array.Copy(bytes, 0, m_buf, cub + m_sizeTKey, m_sizeTIndex);
            }

            public void getNodeKeyIndex(int index, ref byte[] key, out int blockIndex) {
                if (index >= m_numElements) DBFile.BreakError();
                if (!m_bBranchNode) DBFile.BreakError();
                int cub = m_sizeTIndex + (index * m_sizeTKeyIndex) + FILE_BRANCH_HEADER_SIZE;
                Array.Copy(m_buf, cub, key, 0, m_sizeTKey);
                blockIndex = BitConverter.ToInt32(m_buf, cub + m_sizeTKey);
            }


            /// <summary>
            /// The destination must be empty from dstIndex on, because the count grows by numPairs
            /// rather than being set.
            /// </summary>
            public void copyLeafKeyValues(int srcIndex, dictNode src, int dstIndex, int numPairs) {
                // this always causes an increase in m_numElements
                if (m_bBranchNode) DBFile.BreakError();
                int cubSrc = (srcIndex * m_sizeTKeyValue) + FILE_LEAF_HEADER_SIZE;
                int cubDst = (dstIndex * m_sizeTKeyValue) + FILE_LEAF_HEADER_SIZE;
                Array.Copy(src.m_buf, cubSrc, m_buf, cubDst, numPairs * m_sizeTKeyValue);
                m_numElements += numPairs;
            }

            public void setLeafKeyValue(byte[] key, byte[] val, int index) {
                // this never causes an increase in m_numElements, so don't call it past the end or bad things will happen
                if (index >= m_numElements) DBFile.BreakError();
                if (m_bBranchNode) DBFile.BreakError();
                int cub = (index * m_sizeTKeyValue) + FILE_LEAF_HEADER_SIZE;
                Array.Copy(key, 0, m_buf, cub, m_sizeTKey);
                Array.Copy(val, 0, m_buf, cub + m_sizeTKey, m_sizeTValue);
            }

            /// <summary>
            /// The sign of the first header value encodes the kind: negative means branch with -num
            /// elements, zero or more means leaf. An empty branch cannot be told apart from an
            /// empty leaf.
            /// </summary>
            public bool interpretBuffer() {
                int cub = 0;
                int num;
                DBFile.buf2var(m_buf, out num, ref cub);
                if (num < 0) {
                    m_bBranchNode = true;
                    m_numElements = -num;
                    DBFile.buf2var(m_buf, out m_parent, ref cub);
                    if (FILE_BRANCH_HEADER_SIZE != cub) DBFile.BreakError();
                } else {
                    m_bBranchNode = false;
                    m_numElements = num;
                    DBFile.buf2var(m_buf, out m_parent, ref cub);
                    if (FILE_LEAF_HEADER_SIZE != cub) DBFile.BreakError();
                }
                m_elementOffsetBase = m_bBranchNode ? (FILE_BRANCH_HEADER_SIZE + m_sizeTIndex) : (FILE_LEAF_HEADER_SIZE);
                m_elementOffsetMult = m_bBranchNode ? m_sizeTKeyIndex : m_sizeTKeyValue;
                return true;
            }

            /// <summary>
            /// Must run before the buffer goes to disk. The element count and parent live only in
            /// fields until this writes them into the header.
            /// </summary>
            public void updateBuffer() {
                if (!m_bBranchNode) {
                    int cub = 0;
                    DBFile.add2buf(m_buf, m_numElements, ref cub);
                    DBFile.add2buf(m_buf, m_parent, ref cub);
                    if (FILE_LEAF_HEADER_SIZE != cub) { DBFile.BreakError(); return; }
                } else {
                    int cub = 0;
                    DBFile.add2buf(m_buf, -m_numElements, ref cub);
                    DBFile.add2buf(m_buf, m_parent, ref cub);
                    if (FILE_BRANCH_HEADER_SIZE != cub) { DBFile.BreakError(); return; }
                }
            }

        }

        private Dictionary<int, dictNode> m_nodesInMem = new Dictionary<int, dictNode>();
        /// <summary>
        /// Replaced in the constructor. The lock on m_lru guards Close and Count, while node state
        /// is guarded by m_nodesInMem.
        /// </summary>
        protected LRUInt m_lru = new LRUInt(400);


        public ByteDict(IDBFile dbf, string table, bool bReadOnly, int maxBlocks) {
            m_lru = new LRUInt(maxBlocks);
            m_tableName = table;
            m_dbf = dbf;

            // Header layout: total count (8), key size (2), value size (2), node list count (4),
            // giving 16 bytes.
            HEADER_DATA_SIZE = ((ushort)(
                Marshal.SizeOf(m_numTotalElements.GetType()) +
                Marshal.SizeOf(m_sizeTKey.GetType()) +
                Marshal.SizeOf(m_sizeTValue.GetType()) +
                4
                ));

            // Loads the root into m_nodesInMem without an LRU reference.
            readMain();
        }

        public ByteDict(IDBFile dbf, string table, bool bReadOnly)
            :
            this(dbf,table,bReadOnly,10) {
        }

        /// <summary>
        /// With bDelete set, nothing is written back. Any in-memory changes to the header or nodes
        /// are lost.
        /// </summary>
        public void Close(bool bDelete) {
            lock (m_lru) {
                if (!bDelete) {
                    writeMain();
                }
                m_tableName = null;
                m_dbf = null;
            }
        }

        public void Close() {
            Close(false);
        }

        public ulong Count {
            get {
                ulong ret;
                lock (m_lru) {
                    ret = m_numTotalElements;
                }
                return ret;
            }
        }

        /// <summary>
        /// Follows the leftmost child (index -1) down to a leaf and returns element 0. On an empty
        /// root leaf, getkey(0) fails its bounds check.
        /// </summary>
        protected void privateMin(ref byte[] key, int nodeIndex, ref byte[] val, int parentIndex) {
            dictNode n = getDictNode(nodeIndex, parentIndex);

            if (n.isLeaf) {
                n.getkey(0, ref key);
                n.getval(0, ref val);
                doneWithNode(n);
            } else {
                privateMin(ref key, n.childIndex(-1), ref val, n.myIndex);
                doneWithNode(n);
            }
        }

        /// <summary>
        /// Follows the last child pointer down to a leaf and returns the last pair.
        /// </summary>
        protected void privateMax(ref byte[] key, int nodeIndex, ref byte[] val, int parentIndex) {
            dictNode n = getDictNode(nodeIndex, parentIndex);
            int count = n.Count - 1;
            if (n.isLeaf) {
                n.getkey(count, ref key);
                n.getval(count, ref val);
                doneWithNode(n);
            } else {
                privateMax(ref key, n.childIndex(count), ref val, n.myIndex);
                doneWithNode(n);
            }
        }

        protected bool privateSearch(byte[] key, int nodeIndex, ref byte[] val, int parentIndex) {
            dictNode n = getDictNode(nodeIndex, parentIndex);
            int chidx = n.binarySearch(key);

            // A node with no elements can only be an unused root. binarySearch has already
            // returned -1 for it harmlessly.
            if (n.Count == 0) {
                // for root node only. empty tree.
                val = null;
                doneWithNode(n);
                return false;
            }

            bool ret;
            if (n.isLeaf) {

                if (chidx < 0) {
                    val = null;
                    ret = false;
                } else if (0 == n.compareBuf2Key(chidx, key)) {
                    n.getval(chidx, ref val);
                    ret = true;
                } else {
                    val = null;
                    ret = false;
                }
                doneWithNode(n);

            } else {
                // chidx -1 selects the leading child. That is correct because every key in the
                // node is greater than the search key.
                ret = privateSearch(key, n.childIndex(chidx), ref val, n.myIndex);
                doneWithNode(n);
            }

            return ret;
        }

        /// <summary>
        /// Entry level of four hand-unrolled recursion levels. privateAdd4 recurses into itself for
        /// deeper trees. When it returns true, key holds the separator and nodeIndex holds the new
        /// right node for the caller to insert. At the root (parentIndex -1), nodeIndex instead
        /// receives the new root block.
        /// </summary>
        protected bool privateAdd(ref byte[] key, byte[] val, ref int nodeIndex, int parentIndex, ref bool bDup) {
            // returns true if we need to split.
            // if we need to split, we give up our right half and make a new node.

            dictNode n = getDictNode(nodeIndex, parentIndex);
            // slot is in the range -1 to Count-1 and names the element after which the new key
            // goes.
            int slot = n.binarySearch(key);
            // we don't want to overwrite slot, because we might need it to remain set to the existing value

            if (n.Count == slot)
                DBFile.BreakError();

            if (n.isLeaf) {
                // leaf. if (0==me.keyAt(node)) then replace that value. otherwise slotShift;
                // leaf. don't forget to check for overflow
                if (slot >= 0 && 0 == n.compareBuf2Key(slot, key)) {
                    // A replaced value still passes through the caller's count increment, so the
                    // decrement here keeps the total unchanged.
                    bDup = true;
                    n.setLeafKeyValue(key, val, slot);
                    --m_numTotalElements;
                } else {
                    // Inserts at slot+1, which keeps the leaf sorted. slot -1 inserts at the
                    // front.
                    n.slotShift(slot);
                    n.setLeafKeyValue(key, val, slot + 1);
                }

                // Split happens only at max+1 elements, using the spare slot sized into
                // m_LeafBytes.
                if (n.Count > m_maxElementsLeaf) {
                    //overflow.
                    dictNode np = null;
                    // Root split: a new branch becomes the root, with the old root as its leading
                    // child. nodeIndex is overwritten with the new root's block.
                    if (-1 == parentIndex) {
                        // if there's no parent, make one
                        np = newDictNode(false, out nodeIndex, -1);
                        // tell the node about its new parent
                        n.setParent(nodeIndex);

                        // the parent's get/setNodeKeyBlockIndex starts at -1 and incrs
                        np.setNodeKeyBlockIndex(null, n.myIndex, -1);
                    }

                    // copy the node
                    int blockIndex2;
                    // Uses n.parentIndex rather than parentIndex, so for a root split the sibling
                    // gets the new root as its parent.
                    dictNode n2 = newDictNode(true, out blockIndex2, n.parentIndex);

                    // Worked example: with max 255, 256 elements split into 128 kept and 128 moved
                    // to the new leaf.
                    int sourceCount = (m_maxElementsLeaf + 1) / 2;
                    int destCount = (m_maxElementsLeaf + 1) - sourceCount;
                    n2.copyLeafKeyValues(sourceCount, n, 0, destCount);
                    n.resize(sourceCount);

                    // if this bottom-out node came from us originally, copy its key up and tell our parent about the 2nd node
                    n2.getkey(0, ref key);
                    if (-1 == parentIndex) {
                        // tell our parent about this new node
                        np.addNodeKeyBlockIndex(key, n2.myIndex, 0);
                        doneWithNode(np);
                    } else {
                        nodeIndex = blockIndex2;
                    }

                    doneWithNode(n2);
                    doneWithNode(n);
                    return true;
                }

                doneWithNode(n);
                return false;

            } else {
                // find the child node and recurse.
                int cidx = n.childIndex(slot);
                // cidx comes back as the new right sibling when the child splits, and key as its
                // separator.
                bool bSplit = privateAdd2(ref key, val, ref cidx, n.myIndex, ref bDup);

                if (bSplit) {
                    // we got a split from the child node below us.
                    n.slotShift(slot);
                    // The sibling holds keys at or above the separator, so it goes right after the
                    // child that split, at slot+1.
                    n.setNodeKeyBlockIndex(key, cidx, slot + 1);
                }

                // did that cause us to overflow?
                if (n.Count > m_maxElementsNode) {
                    //overflow.
                    // get a median
                    dictNode np = null;
                    if (-1 == parentIndex) {
                        // if there's no parent, make one
                        np = newDictNode(false, out nodeIndex, -1);
                        // tell the node about its new parent
                        n.setParent(nodeIndex);
                        // the parent's get/setNodeKeyBlockIndex starts at -1 and incrs
                        np.setNodeKeyBlockIndex(null, n.myIndex, -1);
                    }

                    // copy the node
                    int blockIndex2;
                    dictNode n2 = newDictNode(false, out blockIndex2, n.parentIndex);

                    // note that for the node case, max is one less, because we do the median trick in keeping with the B-tree design
                    int sourceCount = (m_maxElementsNode + 1) / 2;
                    int destCount = (m_maxElementsNode + 1) - sourceCount;

                    // phase one: copy elements (and their children) to interim array
                    byte[] intermediateKey = new byte[m_sizeTKey];
                    int intermediateBlockIndex;
                    dictNode intermediateNode;
                    for (int i = 0; i < destCount; ++i) {
                        n.getNodeKeyIndex(sourceCount + i, ref intermediateKey, out intermediateBlockIndex);
                        n2.addNodeKeyBlockIndex(intermediateKey, intermediateBlockIndex, i);

                        // update the intermediate node's parent information
                        intermediateNode = getDictNode(intermediateBlockIndex, n.myIndex);
                        intermediateNode.setParent(blockIndex2);
                        doneWithNode(intermediateNode);
                    }
                    // get the median
                    n.getNodeKeyIndex(sourceCount - 1, ref intermediateKey, out intermediateBlockIndex);
                    // Dropping the median pair also drops its child pointer from n. That child
                    // moves to n2's leading slot below.
                    n.resize(sourceCount - 1);


                    // the final element of n2 node doesn't have a key.
                    intermediateNode = getDictNode(intermediateBlockIndex, n.myIndex);
                    intermediateNode.setParent(blockIndex2);
                    doneWithNode(intermediateNode);
                    // The median's child holds keys at or above the median and below n2's first
                    // key, so it becomes n2's leading child.
                    n2.setNodeKeyBlockIndex(null, intermediateBlockIndex, -1);

                    // if this bottom-out node came from us originally, copy its key up and tell our parent about the 2nd node
                    if (-1 == parentIndex) {
                        // the parent np node already has a child corresponding to our node before this point.
                        // tell our parent about this new node
                        np.addNodeKeyBlockIndex(intermediateKey, n2.myIndex, 0);
                        doneWithNode(np);
                    } else {
                        nodeIndex = blockIndex2;
                        // Handing the median up replaces the caller's key buffer with a fresh
                        // array.
                        key = intermediateKey;
                    }

                    doneWithNode(n2);
                    doneWithNode(n);
                    return true;
                }

                doneWithNode(n);
                return false;
            }

        }

        /// <summary>
        /// Same as privateAdd, one level deeper.
        /// </summary>
        private bool privateAdd2(ref byte[] key, byte[] val, ref int nodeIndex, int parentIndex, ref bool bDup) {
            // returns true if we need to split.
            // if we need to split, we give up our right half and make a new node.

            dictNode n = getDictNode(nodeIndex, parentIndex);
            int slot = n.binarySearch(key);
            // we don't want to overwrite slot, because we might need it to remain set to the existing value

            if (n.Count == slot)
                DBFile.BreakError();

            if (n.isLeaf) {
                // leaf. if (0==me.keyAt(node)) then replace that value. otherwise slotShift;
                // leaf. don't forget to check for overflow
                if (slot >= 0 && 0 == n.compareBuf2Key(slot, key)) {
                    bDup = true;
                    n.setLeafKeyValue(key, val, slot);
                    --m_numTotalElements;
                } else {
                    n.slotShift(slot);
                    n.setLeafKeyValue(key, val, slot + 1);
                }

                if (n.Count > m_maxElementsLeaf) {
                    //overflow.
                    dictNode np = null;
                    if (-1 == parentIndex) {
                        // if there's no parent, make one
                        np = newDictNode(false, out nodeIndex, -1);
                        // tell the node about its new parent
                        n.setParent(nodeIndex);

                        // the parent's get/setNodeKeyBlockIndex starts at -1 and incrs
                        np.setNodeKeyBlockIndex(null, n.myIndex, -1);
                    }

                    // copy the node
                    int blockIndex2;
                    dictNode n2 = newDictNode(true, out blockIndex2, n.parentIndex);

                    int sourceCount = (m_maxElementsLeaf + 1) / 2;
                    int destCount = (m_maxElementsLeaf + 1) - sourceCount;
                    n2.copyLeafKeyValues(sourceCount, n, 0, destCount);
                    n.resize(sourceCount);

                    // if this bottom-out node came from us originally, copy its key up and tell our parent about the 2nd node
                    n2.getkey(0, ref key);
                    if (-1 == parentIndex) {
                        // tell our parent about this new node
                        np.addNodeKeyBlockIndex(key, n2.myIndex, 0);
                        doneWithNode(np);
                    } else {
                        nodeIndex = blockIndex2;
                    }

                    doneWithNode(n2);
                    doneWithNode(n);
                    return true;
                }

                doneWithNode(n);
                return false;

            } else {
                // find the child node and recurse.
                int cidx = n.childIndex(slot);
                bool bSplit = privateAdd3(ref key, val, ref cidx, n.myIndex, ref bDup);

                if (bSplit) {
                    // we got a split from the child node below us.
                    n.slotShift(slot);
                    n.setNodeKeyBlockIndex(key, cidx, slot + 1);
                }

                // did that cause us to overflow?
                if (n.Count > m_maxElementsNode) {
                    //overflow.
                    // get a median
                    dictNode np = null;
                    if (-1 == parentIndex) {
                        // if there's no parent, make one
                        np = newDictNode(false, out nodeIndex, -1);
                        // tell the node about its new parent
                        n.setParent(nodeIndex);
                        // the parent's get/setNodeKeyBlockIndex starts at -1 and incrs
                        np.setNodeKeyBlockIndex(null, n.myIndex, -1);
                    }

                    // copy the node
                    int blockIndex2;
                    dictNode n2 = newDictNode(false, out blockIndex2, n.parentIndex);

                    // note that for the node case, max is one less, because we do the median trick in keeping with the B-tree design
                    int sourceCount = (m_maxElementsNode + 1) / 2;
                    int destCount = (m_maxElementsNode + 1) - sourceCount;

                    // phase one: copy elements (and their children) to interim array
                    byte[] intermediateKey = new byte[m_sizeTKey];
                    int intermediateBlockIndex;
                    dictNode intermediateNode;
                    for (int i = 0; i < destCount; ++i) {
                        n.getNodeKeyIndex(sourceCount + i, ref intermediateKey, out intermediateBlockIndex);
                        n2.addNodeKeyBlockIndex(intermediateKey, intermediateBlockIndex, i);

                        // update the intermediate node's parent information
                        intermediateNode = getDictNode(intermediateBlockIndex, n.myIndex);
                        intermediateNode.setParent(blockIndex2);
                        doneWithNode(intermediateNode);
                    }
                    // get the median
                    n.getNodeKeyIndex(sourceCount - 1, ref intermediateKey, out intermediateBlockIndex);
                    n.resize(sourceCount - 1);


                    // the final element of n2 node doesn't have a key.
                    intermediateNode = getDictNode(intermediateBlockIndex, n.myIndex);
                    intermediateNode.setParent(blockIndex2);
                    doneWithNode(intermediateNode);
                    n2.setNodeKeyBlockIndex(null, intermediateBlockIndex, -1);

                    // if this bottom-out node came from us originally, copy its key up and tell our parent about the 2nd node
                    if (-1 == parentIndex) {
                        // the parent np node already has a child corresponding to our node before this point.
                        // tell our parent about this new node
                        np.addNodeKeyBlockIndex(intermediateKey, n2.myIndex, 0);
                        doneWithNode(np);
                    } else {
                        nodeIndex = blockIndex2;
                        key = intermediateKey;
                    }

                    doneWithNode(n2);
                    doneWithNode(n);
                    return true;
                }

                doneWithNode(n);
                return false;
            }

        }

        /// <summary>
        /// Same as privateAdd, two levels deeper.
        /// </summary>
        private bool privateAdd3(ref byte[] key, byte[] val, ref int nodeIndex, int parentIndex, ref bool bDup) {
            // returns true if we need to split.
            // if we need to split, we give up our right half and make a new node.

            dictNode n = getDictNode(nodeIndex, parentIndex);
            int slot = n.binarySearch(key);
            // we don't want to overwrite slot, because we might need it to remain set to the existing value

            if (n.Count == slot)
                DBFile.BreakError();

            if (n.isLeaf) {
                // leaf. if (0==me.keyAt(node)) then replace that value. otherwise slotShift;
                // leaf. don't forget to check for overflow
                if (slot >= 0 && 0 == n.compareBuf2Key(slot, key)) {
                    bDup = true;
                    n.setLeafKeyValue(key, val, slot);
                    --m_numTotalElements;
                } else {
                    n.slotShift(slot);
                    n.setLeafKeyValue(key, val, slot + 1);
                }

                if (n.Count > m_maxElementsLeaf) {
                    //overflow.
                    dictNode np = null;
                    if (-1 == parentIndex) {
                        // if there's no parent, make one
                        np = newDictNode(false, out nodeIndex, -1);
                        // tell the node about its new parent
                        n.setParent(nodeIndex);

                        // the parent's get/setNodeKeyBlockIndex starts at -1 and incrs
                        np.setNodeKeyBlockIndex(null, n.myIndex, -1);
                    }

                    // copy the node
                    int blockIndex2;
                    dictNode n2 = newDictNode(true, out blockIndex2, n.parentIndex);

                    int sourceCount = (m_maxElementsLeaf + 1) / 2;
                    int destCount = (m_maxElementsLeaf + 1) - sourceCount;
                    n2.copyLeafKeyValues(sourceCount, n, 0, destCount);
                    n.resize(sourceCount);

                    // if this bottom-out node came from us originally, copy its key up and tell our parent about the 2nd node
                    n2.getkey(0, ref key);
                    if (-1 == parentIndex) {
                        // tell our parent about this new node
                        np.addNodeKeyBlockIndex(key, n2.myIndex, 0);
                        doneWithNode(np);
                    } else {
                        nodeIndex = blockIndex2;
                    }

                    doneWithNode(n2);
                    doneWithNode(n);
                    return true;
                }

                doneWithNode(n);
                return false;

            } else {
                // find the child node and recurse.
                int cidx = n.childIndex(slot);
                bool bSplit = privateAdd4(ref key, val, ref cidx, n.myIndex, ref bDup);

                if (bSplit) {
                    // we got a split from the child node below us.
                    n.slotShift(slot);
                    n.setNodeKeyBlockIndex(key, cidx, slot + 1);
                }

                // did that cause us to overflow?
                if (n.Count > m_maxElementsNode) {
                    //overflow.
                    // get a median
                    dictNode np = null;
                    if (-1 == parentIndex) {
                        // if there's no parent, make one
                        np = newDictNode(false, out nodeIndex, -1);
                        // tell the node about its new parent
                        n.setParent(nodeIndex);
                        // the parent's get/setNodeKeyBlockIndex starts at -1 and incrs
                        np.setNodeKeyBlockIndex(null, n.myIndex, -1);
                    }

                    // copy the node
                    int blockIndex2;
                    dictNode n2 = newDictNode(false, out blockIndex2, n.parentIndex);

                    // note that for the node case, max is one less, because we do the median trick in keeping with the B-tree design
                    int sourceCount = (m_maxElementsNode + 1) / 2;
                    int destCount = (m_maxElementsNode + 1) - sourceCount;

                    // phase one: copy elements (and their children) to interim array
                    byte[] intermediateKey = new byte[m_sizeTKey];
                    int intermediateBlockIndex;
                    dictNode intermediateNode;
                    for (int i = 0; i < destCount; ++i) {
                        n.getNodeKeyIndex(sourceCount + i, ref intermediateKey, out intermediateBlockIndex);
                        n2.addNodeKeyBlockIndex(intermediateKey, intermediateBlockIndex, i);

                        // update the intermediate node's parent information
                        intermediateNode = getDictNode(intermediateBlockIndex, n.myIndex);
                        intermediateNode.setParent(blockIndex2);
                        doneWithNode(intermediateNode);
                    }
                    // get the median
                    n.getNodeKeyIndex(sourceCount - 1, ref intermediateKey, out intermediateBlockIndex);
                    n.resize(sourceCount - 1);


                    // the final element of n2 node doesn't have a key.
                    intermediateNode = getDictNode(intermediateBlockIndex, n.myIndex);
                    intermediateNode.setParent(blockIndex2);
                    doneWithNode(intermediateNode);
                    n2.setNodeKeyBlockIndex(null, intermediateBlockIndex, -1);

                    // if this bottom-out node came from us originally, copy its key up and tell our parent about the 2nd node
                    if (-1 == parentIndex) {
                        // the parent np node already has a child corresponding to our node before this point.
                        // tell our parent about this new node
                        np.addNodeKeyBlockIndex(intermediateKey, n2.myIndex, 0);
                        doneWithNode(np);
                    } else {
                        nodeIndex = blockIndex2;
                        key = intermediateKey;
                    }

                    doneWithNode(n2);
                    doneWithNode(n);
                    return true;
                }

                doneWithNode(n);
                return false;
            }

        }


        /// <summary>
        /// Same as privateAdd from the fourth level down. It recurses into itself.
        /// </summary>
        private bool privateAdd4(ref byte[] key, byte[] val, ref int nodeIndex, int parentIndex, ref bool bDup) {
            // returns true if we need to split.
            // if we need to split, we give up our right half and make a new node.

            dictNode n = getDictNode(nodeIndex, parentIndex);
            int slot = n.binarySearch(key);
            // we don't want to overwrite slot, because we might need it to remain set to the existing value

            if (n.Count == slot)
                DBFile.BreakError();

            if (n.isLeaf) {
                // leaf. if (0==me.keyAt(node)) then replace that value. otherwise slotShift;
                // leaf. don't forget to check for overflow
                if (slot >= 0 && 0 == n.compareBuf2Key(slot, key)) {
                    bDup = true;
                    n.setLeafKeyValue(key, val, slot);
                    --m_numTotalElements;
                } else {
                    n.slotShift(slot);
                    n.setLeafKeyValue(key, val, slot + 1);
                }

                if (n.Count > m_maxElementsLeaf) {
                    //overflow.
                    dictNode np = null;
                    if (-1 == parentIndex) {
                        // if there's no parent, make one
                        np = newDictNode(false, out nodeIndex, -1);
                        // tell the node about its new parent
                        n.setParent(nodeIndex);

                        // the parent's get/setNodeKeyBlockIndex starts at -1 and incrs
                        np.setNodeKeyBlockIndex(null, n.myIndex, -1);
                    }

                    // copy the node
                    int blockIndex2;
                    dictNode n2 = newDictNode(true, out blockIndex2, n.parentIndex);

                    int sourceCount = (m_maxElementsLeaf + 1) / 2;
                    int destCount = (m_maxElementsLeaf + 1) - sourceCount;
                    n2.copyLeafKeyValues(sourceCount, n, 0, destCount);
                    n.resize(sourceCount);

                    // if this bottom-out node came from us originally, copy its key up and tell our parent about the 2nd node
                    n2.getkey(0, ref key);
                    if (-1 == parentIndex) {
                        // tell our parent about this new node
                        np.addNodeKeyBlockIndex(key, n2.myIndex, 0);
                        doneWithNode(np);
                    } else {
                        nodeIndex = blockIndex2;
                    }

                    doneWithNode(n2);
                    doneWithNode(n);
                    return true;
                }

                doneWithNode(n);
                return false;

            } else {
                // find the child node and recurse.
                int cidx = n.childIndex(slot);
                bool bSplit = privateAdd4(ref key, val, ref cidx, n.myIndex, ref bDup);

                if (bSplit) {
                    // we got a split from the child node below us.
                    n.slotShift(slot);
                    n.setNodeKeyBlockIndex(key, cidx, slot + 1);
                }

                // did that cause us to overflow?
                if (n.Count > m_maxElementsNode) {
                    //overflow.
                    // get a median
                    dictNode np = null;
                    if (-1 == parentIndex) {
                        // if there's no parent, make one
                        np = newDictNode(false, out nodeIndex, -1);
                        // tell the node about its new parent
                        n.setParent(nodeIndex);
                        // the parent's get/setNodeKeyBlockIndex starts at -1 and incrs
                        np.setNodeKeyBlockIndex(null, n.myIndex, -1);
                    }

                    // copy the node
                    int blockIndex2;
                    dictNode n2 = newDictNode(false, out blockIndex2, n.parentIndex);

                    // note that for the node case, max is one less, because we do the median trick in keeping with the B-tree design
                    int sourceCount = (m_maxElementsNode + 1) / 2;
                    int destCount = (m_maxElementsNode + 1) - sourceCount;

                    // phase one: copy elements (and their children) to interim array
                    byte[] intermediateKey = new byte[m_sizeTKey];
                    int intermediateBlockIndex;
                    dictNode intermediateNode;
                    for (int i = 0; i < destCount; ++i) {
                        n.getNodeKeyIndex(sourceCount + i, ref intermediateKey, out intermediateBlockIndex);
                        n2.addNodeKeyBlockIndex(intermediateKey, intermediateBlockIndex, i);

                        // update the intermediate node's parent information
                        intermediateNode = getDictNode(intermediateBlockIndex, n.myIndex);
                        intermediateNode.setParent(blockIndex2);
                        doneWithNode(intermediateNode);
                    }
                    // get the median
                    n.getNodeKeyIndex(sourceCount - 1, ref intermediateKey, out intermediateBlockIndex);
                    n.resize(sourceCount - 1);


                    // the final element of n2 node doesn't have a key.
                    intermediateNode = getDictNode(intermediateBlockIndex, n.myIndex);
                    intermediateNode.setParent(blockIndex2);
                    doneWithNode(intermediateNode);
                    n2.setNodeKeyBlockIndex(null, intermediateBlockIndex, -1);

                    // if this bottom-out node came from us originally, copy its key up and tell our parent about the 2nd node
                    if (-1 == parentIndex) {
                        // the parent np node already has a child corresponding to our node before this point.
                        // tell our parent about this new node
                        np.addNodeKeyBlockIndex(intermediateKey, n2.myIndex, 0);
                        doneWithNode(np);
                    } else {
                        nodeIndex = blockIndex2;
                        key = intermediateKey;
                    }

                    doneWithNode(n2);
                    doneWithNode(n);
                    return true;
                }

                doneWithNode(n);
                return false;
            }

        }


        /// <summary>
        /// Each call adds an LRU reference, which must be paired with doneWithNode. parentIndex is
        /// not used here, and a node read from disk takes its parent from its header.
        /// </summary>
        private dictNode getDictNode(int index, int parentIndex) {
            dictNode ret;
            lock (m_nodesInMem) {
                if (!m_nodesInMem.TryGetValue(index, out ret)) {
                    ret = new dictNode(index);
                    m_dbf.ReadBlock(index, ret.bytes);
                    ret.interpretBuffer();
                    m_nodesInMem.Add(index, ret);
                }
                // Referenced even when already cached, so a node in use cannot be picked for
                // eviction.
                m_lru.AddRef(index);
            }
            return ret;
        }

        /// <summary>
        /// Releasing can evict some other record, not necessarily n. The evicted node's header is
        /// serialized and written before it leaves memory.
        /// </summary>
        private void doneWithNode(dictNode n) {
            int removeRecord;
            lock (m_nodesInMem) {
                if (m_lru.Release(n.myIndex, out removeRecord)) {
                    dictNode nn;
                    if (m_nodesInMem.TryGetValue(removeRecord, out nn)) {
                        // update the buffer first
                        nn.updateBuffer();

                        // but then do not return this block to the freelist.
                        m_dbf.WriteBlock(nn.myIndex, nn.bytes);
                        m_nodesInMem.Remove(nn.myIndex);
                    } else {
                        // Every LRU entry must have a matching cached node. A mismatch means the
                        // reference counting has gone wrong.
                        throw new InvalidOperationException("Incorrect tracking of objects in memory");
                    }
                }
            }
        }


        /// <summary>
        /// The new block is only in memory until it is evicted or written by writeMain. Its first
        /// LRU reference must be released with doneWithNode.
        /// </summary>
        private dictNode newDictNode(bool bleaf, out int index, int parentIndex) {
            dictNode ret;
            lock (m_nodesInMem) {
                // Part of the persisted header. It counts nodes ever created for this table.
                ++m_nodeListCount;  // every node has an extra ref
                m_dbf.GetNewBlock(out index);
                ret = new dictNode(bleaf, index, parentIndex);
                m_nodesInMem.Add(index, ret);
                m_lru.AddRef(index);
            }
            return ret;
        }


        private void writeMain() {
            lock (m_nodesInMem) {
                byte[] buf = new byte[HEADER_DATA_SIZE];
                int cub = 0;
                DBFile.add2buf(buf, m_numTotalElements, ref cub);
                DBFile.add2buf(buf, m_sizeTKey, ref cub);
                DBFile.add2buf(buf, m_sizeTValue, ref cub);
                DBFile.add2buf(buf, m_nodeListCount, ref cub);
                // Header fields are written in the order readMain reads them.
                m_dbf.SetHeaderData(m_tableName, buf, m_rootNodeIndex);

                // Writes every cached node, including ones still referenced. The cache is then
                // cleared, so the object should not be used after this.
                foreach (int blockIndex in m_nodesInMem.Keys) {
                    dictNode n = m_nodesInMem[blockIndex];
                    n.updateBuffer();
                    m_dbf.WriteBlock(blockIndex, n.bytes);
                }

                m_nodesInMem.Clear();
            }
            // don't manipulate m_lru here (at all)
        }


        /// <summary>
        /// Root is loaded without an LRU reference, so no doneWithNode call evicts it unless it was
        /// also referenced through getDictNode.
        /// </summary>
        private bool readMain() {
            bool ret = false;
            lock (m_nodesInMem) {
                byte[] main = new byte[HEADER_DATA_SIZE];
                m_dbf.GetTableRootBlock(m_tableName, ref main, out m_rootNodeIndex);

                int cub = 0;
                DBFile.buf2var(main, out m_numTotalElements, ref cub);
                // The stored key and value sizes are read but not checked against TKey and TValue.
                DBFile.buf2var(main, out ushort keyByteSize, ref cub);
                DBFile.buf2var(main, out ushort valByteSize, ref cub);
                DBFile.buf2var(main, out m_nodeListCount, ref cub);

                dictNode nroot = new dictNode(m_rootNodeIndex);

                if (0 == m_nodeListCount) {
                    // not even a refcount - means we created the table but never added to it. need to finish init
                    nroot.setParent(-1);
                    m_nodeListCount = 1;
                } else {
                    m_dbf.ReadBlock(m_rootNodeIndex, nroot.bytes);
                    nroot.interpretBuffer();
                }

                m_nodesInMem.Add(m_rootNodeIndex, nroot);

                ret = true;
            }

            // don't manipulate m_lru here (at all)
            return ret;
        }

    }

}
