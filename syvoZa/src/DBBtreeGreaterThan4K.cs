/*
 * Stores fixed-size key/value structs in a disk-backed B+ tree whose nodes each fill one block of
 * an IDBFile, with a per-table header holding the element count, key and value sizes, node count
 * and root block. Public operations lock m_lru, marshal keys and values to raw bytes, and descend
 * recursively from m_rootNodeIndex. Each node fetched with getBPTreeNode is handed back with
 * doneWithNode, which lets the LRU nominate a cached block to serialise and write out. Inserts
 * split overfull nodes on the way back up and grow a new root when the root splits. Deletes pass
 * an underfull child up to its parent, which borrows from or merges with a sibling, and an emptied
 * branch root collapses into its only child. Leaves are chained both ways so iterators can walk in
 * key order across leaves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using System.Runtime.InteropServices;


namespace syvoZa
{
    public partial class DBBTree<TKey,TValue>  : IBTree<TKey,TValue> , IDict<TKey,TValue> 
    {
        /// <summary>
        /// Leaf header is four Int32 values (element count, parent, right-leaf link, left-leaf
        /// link), written in that order by updateBuffer, which checks the total is exactly this
        /// size.
        /// </summary>
        private static readonly UInt16 FILE_LEAF_HEADER_SIZE = 16;
        /// <summary>
        /// Branch header is the negated element count and the parent index. A 4-byte leading child
        /// index follows it, and only then come the key/child entries.
        /// </summary>
        private static readonly UInt16 FILE_BRANCH_HEADER_SIZE = 8;

        /// <summary>
        /// Block indexes are stored as 4-byte Int32 values through BitConverter.
        /// </summary>
        private static readonly UInt16 m_sizeTIndex = 4;
        /// <summary>
        /// Sizes come from Marshal.SizeOf, so TKey and TValue must be marshalable structs. Every
        /// key and value takes exactly these byte counts inside a node buffer.
        /// </summary>
        private static readonly UInt16 m_sizeTKey = (UInt16)(Marshal.SizeOf(typeof( TKey  ))) ;
        private static readonly UInt16 m_sizeTValue = (UInt16)(Marshal.SizeOf(typeof( TValue))) ;
        private static readonly UInt16 m_sizeTKeyValue = (UInt16)(m_sizeTKey + m_sizeTValue);
        private static readonly UInt16 m_sizeTKeyIndex = (UInt16)(m_sizeTKey + m_sizeTIndex);
   
        /// <summary>
        /// Filled in by the constructor as 8 + 2 + 2 + 4 = 16 bytes, matching the UInt64 count, two
        /// UInt16 sizes and UInt32 node count that writeMain writes and readMain reads, in that
        /// order.
        /// </summary>
        private UInt16 HEADER_DATA_SIZE;

        /// <summary>
        /// With a 4-byte key and a 4-byte value, a branch holds (4096 - 8 - 4) / 8 = 510 entries
        /// and a leaf holds (4096 - 16) / 8 = 510 pairs.
        /// </summary>
        private static readonly UInt16 m_maxElementsNode =(UInt16) ((4096 - FILE_BRANCH_HEADER_SIZE - m_sizeTIndex) / (m_sizeTKeyIndex));
        private static readonly UInt16 m_maxElementsLeaf = (UInt16)((4096 - FILE_LEAF_HEADER_SIZE  ) / (m_sizeTKeyValue));
        /// <summary>
        /// With 4-byte key and value this gives 8 + 4 + 511 * 8 = 4100 bytes, so an insert can
        /// overfill a branch by one entry before it is split.
        /// </summary>
        private static readonly UInt16 m_BranchBytes = (UInt16)(FILE_BRANCH_HEADER_SIZE + m_sizeTIndex + ((m_maxElementsNode + 1) * m_sizeTKeyIndex));//allow storage for one more than capacity;
        /// <summary>
        /// With 4-byte key and value this gives 16 + 511 * 8 = 4104 bytes.
        /// </summary>
        private static readonly UInt16 m_LeafBytes = (UInt16)(FILE_LEAF_HEADER_SIZE + (m_maxElementsLeaf + 1) * m_sizeTKeyValue); //allow storage for one more than capacity
        /// <summary>
        /// Every node buffer is allocated at the larger size, so any block can be read in before
        /// its type is known.
        /// </summary>
        private static readonly UInt16 m_NodeMaxBytes = (m_BranchBytes > m_LeafBytes) ? m_BranchBytes : m_LeafBytes;

        /// <summary>
        /// Tracks which cached blocks are in use. Every public operation also locks this object, so
        /// it serialises whole tree operations.
        /// </summary>
        private LRUInt m_lru;

        /// <summary>
        /// Deserialised nodes keyed by block index. A node leaves the cache when the LRU nominates
        /// it in doneWithNode, or when deleteNode frees its block.
        /// </summary>
        private Dictionary<int, nodeIterate> m_nodesInMem = new Dictionary<int, nodeIterate>();

        private IDBFile m_dbf;
        private string m_tableName;

        /// <summary>
        /// Changes when the root splits in privateAdd or collapses in Delete. It is passed by ref
        /// so privateAdd can overwrite it with a new root's index.
        /// </summary>
        int  m_rootNodeIndex;
        UInt64 m_numTotalElements;
        /// <summary>
        /// Number of node blocks, raised by newBPTreeNode and lowered by deleteNode. A stored value
        /// of zero tells readMain that no root block has been written yet.
        /// </summary>
        UInt32 m_nodeListCount =1;

        /// <summary>
        /// maxBlocks sizes the LRU tracker. readMain loads the header and the root before any other
        /// call is made.
        /// </summary>
        public DBBTree(IDBFile dbf, string table, int maxBlocks )
        {
            m_lru = new LRUInt(maxBlocks);

            m_tableName = table;
            m_dbf = dbf;
            
           
            HEADER_DATA_SIZE = (ushort)(Marshal.SizeOf(m_numTotalElements.GetType()) + Marshal.SizeOf(m_sizeTKey.GetType()) + Marshal.SizeOf(m_sizeTValue.GetType()) + 4);

            readMain();//populate root node structures
            
        }

        public DBBTree(IDBFile dbf, string table)
            : this(dbf, table, 10)
        {

        }

        public void Close()
        {
            Close(false);
        }

        /// <summary>
        /// With bDelete true nothing is written, so header changes and cached nodes are not stored
        /// by this call.
        /// </summary>
        public void Close(bool bDelete)
        {
            lock (m_lru)
            {                
                  if (!bDelete)
                        writeMain();
            }

        }


        /// <summary>
        /// Returns true when the key is new and false when an existing value is overwritten. The
        /// count is raised here unconditionally because privateAdd lowers it on a duplicate, giving
        /// a net change of +1 for a new key and 0 for an overwrite.
        /// </summary>
        public bool  Put(TKey key , TValue value)
        {
            lock (m_lru)
            {
                byte[] tk = new byte[m_sizeTKey];
                byte[] tv = new byte[m_sizeTValue];

                key2bytes(key, ref tk);
                val2bytes(value, ref tv);

                bool bDup = false;
                // -1 as parent marks the call as starting at the root, which is where privateAdd
                // grows the tree when the root splits.
                privateAdd(ref tk, tv, ref m_rootNodeIndex, -1, ref bDup);

                m_numTotalElements++;
                

                return !bDup;

            }
        }

        /// <summary>
        /// The search makes a missing key throw before anything is written. The write then goes
        /// through the same path as Put.
        /// </summary>
        public void Update(TKey key, TValue value)
        {
            lock (m_lru)
            {
                byte[] tk = new byte[m_sizeTKey];
                byte[] tv = new byte[m_sizeTValue];

                key2bytes(key, ref tk);
                iteratorState iterator;
                // tv is filled with the old value here, then overwritten with the new one on the
                // next line.
                if (!privateSearch(tk, m_rootNodeIndex, ref tv, -1, out iterator)) throw new InvalidOperationException();
                val2bytes(value, ref tv);

                bool bDup = false;
                // This overwrites an existing key the same way Put does.
                privateAdd(ref tk, tv, ref m_rootNodeIndex, -1, ref bDup);

                // Offsets the decrement that privateAdd makes for a duplicate, so the stored count
                // is unchanged.
                m_numTotalElements++;

                if (!bDup) throw new InvalidOperationException();
            }
        }

        public bool Delete(TKey key)
        {
            lock (m_lru)
            {

                bool success = false;

                byte[] k = new byte[m_sizeTKey];

                key2bytes(key, ref k);

                // Returns null when nothing above the leaf needs attention; otherwise returns the
                // root node, still referenced, because it ended up below half full.
                nodeIterate n = privateDelete(k, m_rootNodeIndex, -1, ref success);

                if (success) m_numTotalElements--;

                // A branch root with no keys left has only its leading child. That child becomes
                // the root, its parent is set to -1, and the old root's block is freed. This
                // happens, for example, after the root's last two children merge.
                if (null != n && !n.isLeaf && 0 == n.Count)
                {
                    m_rootNodeIndex = n.childIndex(-1);
                    nodeIterate root = getBPTreeNode(m_rootNodeIndex, -1);
                    root.setParent(-1);
                    doneWithNode(root);
                    deleteNode(n.myIndex);
                }
                else
                    doneWithNode(n);

                return success;
            }
            
        }


        /// <summary>
        /// bFoundMatch is true only on an exact key. Otherwise the iterator sits at the largest
        /// smaller key in the leaf the search reached, or at element -1 when the key is below every
        /// key there.
        /// </summary>
        public ITreeIterator<TKey,TValue> GetIterator(TKey startKey, out bool bFoundMatch)
        {
            
            return new privateIterator(this, startKey, out bFoundMatch);                              
        }

        /// <summary>
        /// Resumes at a position saved earlier through a key_DB_ID_QUERY, with no key search.
        /// </summary>
        public ITreeIterator<TKey, TValue> GetIterator(key_DB_ID_QUERY startQid)
        {
            return new privateIterator(this, startQid);
        }

        /// <summary>
        /// Positions the iterator on the leftmost leaf, which holds the smallest keys.
        /// </summary>
        public ITreeIterator<TKey, TValue> GetIterator()
        {
            return new privateIterator(this);
        }

        public bool Get(TKey key, out TValue value)
        {
            lock (m_lru)
            {
                byte[] tk = new byte[m_sizeTKey];
                byte[] tv = new byte[m_sizeTValue];

                key2bytes(key, ref tk);

                iteratorState iterator;
                bool bFound = privateSearch(tk, m_rootNodeIndex, ref tv, -1, out iterator);
            
                if (bFound)
                    value = bytes2val(tv);
                else
                    value = default(TValue);

                return bFound;            
            }
        }

        /// <summary>
        /// On success queryId records the leaf position of the match, so Get(queryId, ...) or
        /// GetIterator(queryId) can return to it later without searching.
        /// </summary>
        public bool Get(TKey key, ref TValue value, ref key_DB_ID_QUERY queryId)
        {
            lock (m_lru)
            {
                byte[] tk = new byte[m_sizeTKey];
                byte[] tv = new byte[m_sizeTValue];

                key2bytes(key, ref tk);

                iteratorState iterator;
                bool bFound = privateSearch(tk, m_rootNodeIndex, ref tv, -1, out iterator);

                if (bFound) 
                {
                    queryId = iterator.getId();
                    value = bytes2val(tv);
                }            
                else
                {
                    queryId = new key_DB_ID_QUERY();
                    value = default(TValue);
                }

                return bFound;
            }
        }

        /// <summary>
        /// Reads directly at the stored leaf position; privateGetAtCurrent takes the tree lock
        /// itself. It returns false when the stored element index lies outside the node's current
        /// count.
        /// </summary>
        public bool Get(key_DB_ID_QUERY queryId, ref TKey key, ref TValue value)
        {
            byte[] k = new byte[m_sizeTKey];
            byte[] v = new byte[m_sizeTValue];

            iteratorState iterator = new iteratorState();
            iterator.setId(queryId);

            bool bFound = privateGetAtCurrent(ref k, ref v, iterateGetMode.GetCurrent, ref iterator);

            if (bFound) 
            {
                key = bytes2key(k);
                value = bytes2val(v);
            }
            else
            {
                key = default(TKey);
                value = default(TValue);
            }


            return bFound;
        }

        public void Min(out TKey key, out TValue value)
        {
            lock (m_lru)
            {
                byte[] k = new byte[m_sizeTKey];
                byte[] v = new byte[m_sizeTValue];

                // Follows leading children down to the leftmost leaf and reads its first pair.
                privateMin(ref k, m_rootNodeIndex, ref v, -1);
                key = bytes2key(k);
                value = bytes2val(v);
           }
        }

        public void Max(out TKey key, out TValue value)
        {
            lock (m_lru)
            {
                byte[] k = new byte[m_sizeTKey];
                byte[] v = new byte[m_sizeTValue];

                // Follows last children down to the rightmost leaf and reads its last pair.
                privateMax(ref k, m_rootNodeIndex, ref v, -1);
                key = bytes2key(k);
                value = bytes2val(v);
            }
        }

        public UInt64 Count
        { 
            get 
            {
                lock (m_lru)
                {
                    return m_numTotalElements; 
                }
            }            
        }


        // **************  Data management functions below only!
        private class privateIterator  : ITreeIterator<TKey, TValue>
        {
            private DBBTree<TKey, TValue> m_bt;
            iteratorState m_state = new iteratorState();

            private byte[] k;
            private byte[] v;

            public privateIterator(DBBTree<TKey, TValue> bt)
            {
                m_bt = bt;

                k = new byte[m_sizeTKey];
                v = new byte[m_sizeTValue];
                lock (bt.m_lru)
                {
                    int nodeIndex = bt.m_rootNodeIndex;
                    // Walks leading children from the root down to the leftmost leaf and keeps
                    // only that leaf's block index.
                    bt.privateMinNodeIndex(ref nodeIndex, -1);

                    m_state.m_nodeIndex = nodeIndex;
                }
            }


            public privateIterator(DBBTree<TKey, TValue> bt, TKey key, out bool bFoundMatch)
            {
                m_bt = bt;

                k = new byte[m_sizeTKey];
                v = new byte[m_sizeTValue];

                m_bt.key2bytes(key, ref k);
                // The search fills the iterator state with the leaf and element index it reached,
                // whether or not the key matched.
                bFoundMatch = m_bt.move(k, ref v, out m_state);
            }

            public privateIterator(DBBTree<TKey, TValue> bt, key_DB_ID_QUERY qid)
            {
                m_bt = bt;

                k = new byte[m_sizeTKey];
                v = new byte[m_sizeTValue];

                m_state.setId(qid);
            }

            /// <summary>
            /// Repositions by a fresh search from the root. On a miss the iterator sits at the
            /// predecessor, as described for GetIterator.
            /// </summary>
            public bool Move(TKey key) //returns false if cant find match
            {
                m_bt.key2bytes(key, ref k);

                return m_bt.move(k, ref v, out m_state);
            }

            public bool GetCurrent(out TKey key, out TValue val)
            {
                return m_bt.iterateGet(out key, out val, ref k, ref v, iterateGetMode.GetCurrent, ref m_state);            
            }

            public bool GetCurrent(ref TKey key, ref TValue val, ref key_DB_ID_QUERY qid)
            {
                // The id is taken before the read, so it describes the position being returned.
                qid = m_state.getId();
                return m_bt.iterateGet(out key, out val, ref k, ref v, iterateGetMode.GetCurrent, ref m_state);
            }

            public bool GetCurrentMoveNext(ref TKey key, ref TValue val)
            {
                return m_bt.iterateGet(out key, out val, ref k, ref v, iterateGetMode.GetCurrentMoveNext, ref m_state);
            }

            public bool GetCurrentMovePrev(out TKey key, out TValue val)
            {
                return m_bt.iterateGet(out key, out val, ref k, ref v, iterateGetMode.GetCurrentMovePrev, ref m_state);
            }

            public bool GetCurrentMoveNext(ref TKey key, ref TValue val, ref key_DB_ID_QUERY qid)
            {
                qid = m_state.getId();
                // The id is taken before the move, so it names the element returned rather than
                // the one moved to.
                return m_bt.iterateGet(out key, out val, ref k, ref v, iterateGetMode.GetCurrentMoveNext, ref m_state);
            }


            /// <summary>
            /// Moves first and then reads, so the element returned is the one after the current
            /// position.
            /// </summary>
            public bool GetNextMoveNext(ref TKey key, ref TValue val)
            {
                return m_bt.iterateGet(out key, out val, ref k, ref v, iterateGetMode.IncrementThenGet, ref m_state);
            }

            public bool MovePrevGet(ref TKey key, ref TValue val)
            {
                return m_bt.iterateGet(out key, out val, ref k, ref v, iterateGetMode.DecrementThenGet, ref m_state);                
            }

            public bool MovePrevGet(ref TKey key, ref TValue val, ref key_DB_ID_QUERY qid)
            {
                bool ret = m_bt.iterateGet(out key, out val, ref k, ref v, iterateGetMode.DecrementThenGet, ref m_state);
                // Here the id is taken after the move, so it names the element returned.
                qid = m_state.getId();

                return ret;
            }

            public bool MovePrevGet(out key_DB_ID_QUERY qid)
            {
                bool ret = m_bt.iterateMove(iterateMoveMode.Decrement, ref m_state);

                qid = m_state.getId();

                return ret;
            }

            public bool MoveNext()
            {
                return  m_bt.iterateMove(iterateMoveMode.Increment, ref m_state);                
            }

            public bool MovePrev()
            {
                return m_bt.iterateMove(iterateMoveMode.Decrement, ref m_state);
            }

            public bool Valid
            {
                // Uses the node count cached when the state was last filled, not a fresh read of
                // the node.
                get { return (m_state.m_elementIndex >= 0 && m_state.m_elementIndex < m_state.m_nodeCount); }
            }

            /// <summary>
            /// Nothing is held between calls, so there is nothing to release.
            /// </summary>
            public void Close()
            { }

        }


        /// <summary>
        /// On a cache miss the block is read and decoded from its header. Either way the block is
        /// AddRef'd, so every call must be paired with doneWithNode.
        /// </summary>
        private DBBTree<TKey, TValue>.nodeIterate getBPTreeNode(int index, int parentIndex)
        {
            lock (m_nodesInMem)
            {
                nodeIterate n;
                if (!m_nodesInMem.TryGetValue(index, out n))
                {
                    n = new nodeIterate(index);

                    m_dbf.ReadBlock(index, n.bytes);
                    n.interpretBuffer();
                    m_nodesInMem.Add(index, n);                    
                }

                m_lru.AddRef(index);

                return n;
            }
            
        }

        /// <summary>
        /// Accepts null so iterator helpers, which may set their node to null, can release
        /// unconditionally. The node Release nominates can differ from n; whichever it is gets its
        /// header re-encoded, its block written, and is dropped from the cache.
        /// </summary>
        private void doneWithNode(DBBTree<TKey, TValue>.nodeIterate n)
        {
            lock (m_nodesInMem)
            {
                if (null == n) return;

                int remove;
                if (m_lru.Release(n.myIndex, out remove))
                {
                    nodeIterate r;
                    if (m_nodesInMem.TryGetValue(remove, out r))
                    {
                        r.updateBuffer();

                        m_dbf.WriteBlock(r.myIndex, r.bytes);
                        m_nodesInMem.Remove(r.myIndex);
                    }
                    else 
                    {
                        throw new InvalidOperationException("Incorrect tracking of objects in memory");                         
                    }
                }                
            }
        }

        /// <summary>
        /// The block index comes from the file and is returned through index. The node starts empty
        /// and cached with one reference. It reaches disk only when evicted or when writeMain runs.
        /// </summary>
        private DBBTree<TKey,TValue>.nodeIterate newBPTreeNode(bool bleaf, out int index, int parentIndex)
        {
            lock (m_nodesInMem)
            {
                m_nodeListCount++;
                nodeIterate n;

                m_dbf.GetNewBlock(out index);

                n = new nodeIterate( bleaf, index , parentIndex );

                m_nodesInMem.Add(index, n);

                m_lru.AddRef(index);
                return n;
            }
        }

        /// <summary>
        /// Drops the node from the cache without writing it, then frees its block in the file.
        /// </summary>
        private void deleteNode(int index)
        {

            lock (m_nodesInMem)
            {
                m_nodeListCount--;

                m_nodesInMem.Remove(index);

                m_dbf.DeleteBlock(index);
            }

        }

        /// <summary>
        /// The root index is stored alongside the header buffer rather than inside it. After that,
        /// every cached node is re-encoded and written, whether or not it is still referenced.
        /// </summary>
        private void writeMain()
        {
            lock (m_nodesInMem)
            {
                byte[] mb = new byte[HEADER_DATA_SIZE ];
                int index = 0;
                DBFile.add2buf(mb, m_numTotalElements, ref index);
                DBFile.add2buf(mb, m_sizeTKey, ref index);
                DBFile.add2buf(mb, m_sizeTValue, ref index);
                DBFile.add2buf (mb, m_nodeListCount, ref index);

                m_dbf.SetHeaderData(m_tableName, mb, m_rootNodeIndex);

                foreach (int key in m_nodesInMem.Keys)
                {
                    nodeIterate n = m_nodesInMem[key];
                    n.updateBuffer();
                    m_dbf.WriteBlock(key,n.bytes);
                }
            }
        }

        /// <summary>
        /// A stored node count of zero marks a table with no root block yet. In that case the root
        /// is a fresh empty leaf that is not read from disk, and the count starts at 1 for it.
        /// </summary>
        private bool readMain()
        {
            lock (m_nodesInMem)
            {
                byte[] b = new byte[HEADER_DATA_SIZE] ;
                m_dbf.GetTableRootBlock(m_tableName, ref b, out m_rootNodeIndex );

                int index = 0;
                DBFile.buf2var(b, out m_numTotalElements, ref index);
                UInt16 ksize, vsize;
                DBFile.buf2var(b, out ksize, ref index);
                DBFile.buf2var(b, out vsize, ref index);
                DBFile.buf2var(b, out m_nodeListCount, ref index);

                // This constructor builds a leaf. interpretBuffer then replaces the type with
                // whatever the stored header says.
                nodeIterate n = new nodeIterate(m_rootNodeIndex);

                if (m_nodeListCount == 0)
                {
                    n.setParent(-1);
                    m_nodeListCount = 1;                    
                }
                else
                {
                    m_dbf.ReadBlock(m_rootNodeIndex, n.bytes);                    
                    n.interpretBuffer();
                }

                m_nodesInMem.Add(m_rootNodeIndex, n);

                return true;
            }

        }


        /// <summary>
        /// Pinning stops the array from moving while StructureToPtr writes through its address. ret
        /// must already be m_sizeTKey bytes long.
        /// </summary>
        private void key2bytes(TKey key, ref byte [] ret)
        {
            GCHandle pinnedPacket = GCHandle.Alloc(ret, GCHandleType.Pinned);
            Marshal.StructureToPtr(key, pinnedPacket.AddrOfPinnedObject(), false);
            pinnedPacket.Free();
        }


        private void val2bytes(TValue val, ref byte[] ret)
        {
            GCHandle pinnedPacket = GCHandle.Alloc(ret, GCHandleType.Pinned);
            Marshal.StructureToPtr(val, pinnedPacket.AddrOfPinnedObject(), false);
            pinnedPacket.Free();
        }

        /// <summary>
        /// Reads the pinned bytes back as a TValue; the array must hold m_sizeTValue bytes.
        /// </summary>
        private TValue bytes2val(byte[] bytes)
        {
            GCHandle pinnedPacket = GCHandle.Alloc(bytes, GCHandleType.Pinned);
            TValue ret = (TValue)Marshal.PtrToStructure(pinnedPacket.AddrOfPinnedObject(), typeof(TValue)  );
            pinnedPacket.Free();

            return ret;
        }

        
        private TKey bytes2key(byte[] bytes)
        {
            GCHandle pinnedPacket = GCHandle.Alloc(bytes, GCHandleType.Pinned);
             TKey ret = (TKey)Marshal.PtrToStructure(pinnedPacket.AddrOfPinnedObject(), typeof(TKey));
             pinnedPacket.Free();

             return ret;
        }


        // ********** Core Recursion routines *************** 
        private void privateMin(ref byte[] k, int  nodeIndex, ref byte[] v, int parentIndex)
        {
            // Each level keeps its node referenced until the deeper call returns, then releases
            // it. Depth therefore bounds how many blocks are held at once.
            nodeIterate n = getBPTreeNode(nodeIndex, parentIndex);

            if (n.isLeaf)
            {
                n.getkey(0, ref k);
                n.getval(0, ref v);
                doneWithNode(n);
                return;
            }

            int ci = n.childIndex(-1);
            privateMin(ref k, ci, ref v, n.myIndex);
            doneWithNode(n);
        }

        private void privateMinNodeIndex(ref int  nodeIndex, int parentIndex)
        {
            // Same descent as privateMin, but it returns only the leaf's block index through
            // nodeIndex.
            nodeIterate n = getBPTreeNode(nodeIndex, parentIndex);

            if (n.isLeaf)
            {
                nodeIndex = n.myIndex;
                doneWithNode(n);
                return;
            }

            nodeIndex = n.childIndex(-1);
            privateMinNodeIndex(ref nodeIndex, n.myIndex);
            doneWithNode(n);

            return;
        }

        private void privateMax(ref byte[] k, int nodeIndex, ref byte[] v, int parentIndex)
        {
            nodeIterate n = getBPTreeNode(nodeIndex, parentIndex);
            // In a branch with Count keys there are Count + 1 children, and childIndex(Count - 1)
            // is the rightmost one.
            int cnt = n.Count - 1;
            if (n.isLeaf)
            {
                n.getkey(cnt, ref k);
                n.getval(cnt, ref v);
                doneWithNode(n);
                return;
            }

            int ci = n.childIndex(cnt);
            privateMax(ref k, ci, ref v, n.myIndex);
            doneWithNode(n);
        }

        private bool move(byte[] k, ref byte[] v_unused, out iteratorState iterator)
        {
            lock (m_lru)
            {
                // v_unused is filled only when the key matches exactly.
                bool ret = privateSearch(k, m_rootNodeIndex, ref v_unused, -1, out iterator); 

                return ret;
            }
        }

        private bool iterateMove(iterateMoveMode mode, ref iteratorState iterator)
        {
            lock (m_lru)
            {
                // Returns true only when the move leaves the iterator inside a node. Running off
                // either end of the leaf chain gives false.
                nodeIterate n = getBPTreeNode(iterator.m_nodeIndex, -2);//Iterators cannot appear in the middle of recursive loops

                if (null != n)
                {
                    if (iterateMoveMode.Increment == mode)
                    {
                        incrementIterator(ref n, ref iterator);
                    }
                    else if (iterateMoveMode.Decrement == mode)
                    {
                        decrementIterator(ref n, ref iterator);
                    }
                    if (null != n)
                        if (iterator.m_elementIndex >= 0 && iterator.m_elementIndex < n.Count)
                        {

                            doneWithNode (  n );
                            return true;
                        }
                }

                doneWithNode(n);
                return false;
            }
        }

        private bool iterateGet(out TKey key, out TValue val, ref byte[] k, ref byte[] v, iterateGetMode mode, ref iteratorState iterator)
        {
            bool bval = privateGetAtCurrent(ref k, ref v, mode, ref iterator);

            if (bval) 
            {
                key = bytes2key(k);
                val = bytes2val(v);
            }
            else
            {
                key = default(TKey);
                val = default(TValue);
            }

            return bval;
        }

        /// <summary>
        /// Ties an iterator move to a read under one lock, so the key/value pair and the new
        /// position come from the same tree state.
        /// </summary>
        private bool privateGetAtCurrent(ref byte[] k, ref byte[] v, iterateGetMode mode, ref iteratorState iterator)
        {
            lock (m_lru)
            {
                nodeIterate n = getBPTreeNode(iterator.m_nodeIndex, -2); //Iterators cannot appear in the middle of recursive loops
            
                if (n != null)
                {
                    // Iterator states hold leaf block indexes only, so a branch here means the
                    // position is stale, and the call throws.
                    if (!n.isLeaf)
                    {
                        DBFile.BreakError();
                        throw new InvalidOperationException();
                    }

                    iterator.m_nodeCount = n.Count;
                
                    // The ThenGet modes move before reading. The GetCurrentMove modes read first
                    // and then move, so the returned pair is the one at the starting position.
                    if (iterateGetMode.IncrementThenGet == mode)
                    {
                        incrementIterator(ref n, ref iterator);
                    }
                    else if (iterateGetMode.DecrementThenGet == mode)
                    {
                        decrementIterator(ref n, ref iterator);
                    }

                    if (null != n)
                        if (iterator.m_elementIndex >= 0 && iterator.m_elementIndex < n.Count)
                        {
                            n.getLeafKeyValue(iterator.m_elementIndex, ref k, ref v);
                            if (iterateGetMode.GetCurrentMoveNext == mode)
                            {
                                incrementIterator(ref n, ref iterator);
                            }
                            else if (iterateGetMode.GetCurrentMovePrev == mode)
                            {
                                decrementIterator(ref n, ref iterator);
                            }
                            doneWithNode  ( n );
                        
                            return true;
                        }

                }


                doneWithNode(n);
                return false;
            }
        }


        /// <summary>
        /// Stays in the leaf while a later element exists. Otherwise it releases the leaf, fetches
        /// the right neighbour through the chain link, and hands it back through n. For example, a
        /// leaf of 3 at element 2 moves to element 0 of the next leaf. With no right neighbour, the
        /// index becomes Count (one past the end) and n becomes null.
        /// </summary>
        private void incrementIterator(ref nodeIterate n, ref iteratorState iterator)
        {

            if (iterator.m_elementIndex < n.Count - 1)
            {
                iterator.m_elementIndex++;
            }
            else
            {
                if (n.m_leafRHSIndex >= 0)
                {
                    iterator.m_nodeIndex = n.m_leafRHSIndex;
                    doneWithNode(n);

                    n = getBPTreeNode(iterator.m_nodeIndex, -2);
                    if (null == n) DBFile.BreakError();

                    iterator.m_nodeCount = n.Count;

                    // An empty neighbour leaves the element index unchanged.
                    if (n.Count > 0)
                        iterator.m_elementIndex = 0;

                }
                else
                {
                    iterator.m_elementIndex = n.Count;
                    n = null;
                }
            }
        }

        /// <summary>
        /// Mirror of incrementIterator. It steps to the last element of the left neighbour, or sets
        /// -1 when there is no left leaf.
        /// </summary>
        private void decrementIterator(ref nodeIterate n, ref iteratorState iterator)
        {
            if (iterator.m_elementIndex > 0)
            {
                iterator.m_elementIndex--;
            }
            else
            {

                if (n.m_leafLHSIndex >= 0)
                {
                    iterator.m_nodeIndex = n.m_leafLHSIndex;
                    doneWithNode(n);

                    n = getBPTreeNode(iterator.m_nodeIndex, -2);

                    if (null == n) DBFile.BreakError();
                    iterator.m_nodeCount = n.Count;

                    if (n.Count > 0)
                        iterator.m_elementIndex = n.Count -1;

                }
                else
                {
                    iterator.m_elementIndex = -1; //basically marks as broken;
                    n = null;
                }
            }
        }


        /// <summary>
        /// binarySearch gives the last index whose key is at most the search key, or -1. In a
        /// branch that index picks the child, with -1 selecting the leading child. In a leaf the
        /// iterator is set to it even on a miss, so the iterator rests on the predecessor.
        /// </summary>
        private bool privateSearch(byte[] key, int nodeIndex, ref byte[] val, int parentIndex, out iteratorState iterator)
        {
            nodeIterate n = getBPTreeNode(nodeIndex, parentIndex);
            int i = n.binarySearch( key);

            if (n.isLeaf)
            {
                iterator = new iteratorState();

                iterator.m_nodeIndex = nodeIndex;
                iterator.m_elementIndex = i;
                iterator.m_nodeCount = n.Count;

                if (i >= 0 && n.compareBuf2Key(i, key) == 0) 
                {
                    n.getval(i, ref val);
                    doneWithNode(n); 
                    return true;
                }
                doneWithNode(n);

             
                
                return false;
            }

            bool ret = privateSearch(key, n.childIndex(i), ref val, n.myIndex, out iterator);
            doneWithNode(n);
            return ret;
        }

        /// <summary>
        /// Returns true when the node at this level split. key and nodeIndex then carry the new
        /// separator key and the new right node up to the caller. When the root itself splits, a
        /// new root is made here instead and nodeIndex (m_rootNodeIndex by ref) is replaced with
        /// it.
        /// </summary>
        private bool privateAdd(ref byte[] key, byte[] val, ref int nodeIndex, int parentIndex, ref bool bDup)
        {
            nodeIterate n = getBPTreeNode(nodeIndex, parentIndex);

    
            int i = n.binarySearch ( key);

            if (n.isLeaf)
            {
                if (-1 < i && 0 == n.compareBuf2Key(i, key))  //yup? its a  dup is it?
                {
                    bDup = true;
                    n.setLeafKeyValue(key, val, i); //overrides the current stuff at index 
                    m_numTotalElements --; //lower count by 1

                }
                else
                {
                    // Example: leaf keys [10,20,30] and new key 25 give i = 1, so the pair goes
                    // into slot 2. New key 5 gives i = -1, so it goes into slot 0.
                    n.shiftRightAt(i + 1);                //make room at i + 1
                    n.setLeafKeyValue(key, val, i + 1);   //write the key/val at i + 1
                }

                // A node may hold exactly the maximum; a split happens only at maximum + 1, which
                // the extra buffer space allows.
                if (n.Count <= m_maxElementsLeaf) //fits in leaf
                    { doneWithNode(n); return false;  }

                nodeIterate par = null;
                if (-1 == parentIndex)
                { //top of the tree , no parent - this is the injection point for variable depth
                    par = newBPTreeNode(false, out nodeIndex, -1); //create a zero parent
                    // n is re-parented before the right leaf is created, so the right leaf takes
                    // the new root as its parent from n.parentIndex.
                    n.setParent(nodeIndex);

                    par.setNodeKeyBlockIndex(null, n.myIndex, -1);
                }

                //split node
                int newLeafIndex;
                nodeIterate rhsn = newBPTreeNode(true, out newLeafIndex, n.parentIndex); //RHS new leaf
                // The new leaf is spliced between n and n's old right neighbour. The neighbour's
                // left link must be repointed, or backward iteration would skip the new leaf.
                rhsn.m_leafRHSIndex = n.m_leafRHSIndex; 
                n.m_leafRHSIndex = newLeafIndex;

                if (rhsn.m_leafRHSIndex >= 0)
                {
                    nodeIterate lhsn = getBPTreeNode(rhsn.m_leafRHSIndex, -2); //lhsn.isLeaf == true
                    if (lhsn.m_leafLHSIndex != n.myIndex) DBFile.BreakError();
                    lhsn.m_leafLHSIndex = newLeafIndex;
                    doneWithNode(lhsn);
                }

                rhsn.m_leafLHSIndex = n.myIndex;


                // At 510 per leaf the overfull node holds 511 pairs: n keeps the first 255 and the
                // new right leaf takes the last 256.
                int finalPartNo = ((m_maxElementsLeaf + 1) / 2);
                int initialPartNo = (m_maxElementsLeaf + 1 - finalPartNo);

                rhsn.copyLeafKeyValues(finalPartNo, n, 0, initialPartNo);
                n.resize(finalPartNo);

                //inject new node down the tree
                if (-1 == parentIndex)
                {
                    // The separator is a copy of the right leaf's first key. In a leaf split the
                    // key stays in the leaf as well as moving up.
                    par.addNodeKeyBlockIndex(rhsn.getkeyDeprecate(0), rhsn.myIndex, 0);//zero parents overwrite on added index,                        
                    doneWithNode(par);
                }
                else
                {
                    // The caller at the parent level inserts this key and block index right after
                    // the child it descended into.
                    key = rhsn.getkeyDeprecate(0);
                    nodeIndex = newLeafIndex;
                }

                doneWithNode(rhsn);
                doneWithNode(n);
                return true;

            }

            //recurse down the branches
            int blockIndex = n.childIndex(i);
            // blockIndex is a local copy, so a split only changes what the parent inserts, not the
            // child entry already stored.
            bool bboof = privateAdd(ref key, val, ref blockIndex, n.myIndex, ref bDup);
            if (bboof)//was a split 
            {
                // Example: a split of the leading child (i = -1) puts the new separator and right
                // node at entry 0.
                n.shiftRightAt(i + 1); //i refers to index, need number in set, need one putting aside
                n.setNodeKeyBlockIndex(key, blockIndex, i + 1);
            }
            //sort out split of this ndoe as well 
            if (n.Count <= m_maxElementsNode)
            {
                doneWithNode(n); return false;
            }

            //handle parent splitting
            nodeIterate nNew = null;
            if (-1 == parentIndex)
            { //top of the tree , no parent - injection point for variable depth
                nNew = newBPTreeNode(false, out nodeIndex, -1); //create a zero parent
                n.setParent(nodeIndex);

                nNew.setNodeKeyBlockIndex(null, n.myIndex, -1);
            }

            int newnode;
            nodeIterate rhsn1 = newBPTreeNode(false, out newnode, n.parentIndex); //RHS new branch

            
            // At 510 per branch the overfull node holds 511 entries. Entries 255 to 510 move to
            // the new node. Entry 254's key is promoted, and its child becomes the new node's
            // leading child. n keeps entries 0 to 253.
            int finalPartNo1 = ((m_maxElementsNode + 1) / 2);
            int initialPartNo1 = (m_maxElementsNode + 1 - finalPartNo1);

            byte[] mk = new byte[m_sizeTKey];
            int bindex;
            nodeIterate tn;

            // Every moved child has its parent field set to the new branch, which means fetching
            // each child block.
            for (int x = 0; x < initialPartNo1; x++)
            {
                n.getNodeKeyIndex(finalPartNo1 + x, ref mk, out bindex);
                rhsn1.addNodeKeyBlockIndex(mk, bindex, x);
                tn = getBPTreeNode(bindex, n.myIndex);
                tn.setParent(newnode);
                doneWithNode(tn);
            }
            // After this call mk holds the promoted key, replacing the last key copied in the
            // loop.
            n.getNodeKeyIndex(finalPartNo1 - 1, ref mk, out bindex);
            n.resize(finalPartNo1 - 1);
            tn = getBPTreeNode(bindex, n.myIndex);
            tn.setParent(newnode);
            doneWithNode(tn);

            // With key null and index -1, only the leading child slot is written.
            rhsn1.setNodeKeyBlockIndex(null, bindex, -1);

            if (-1 == parentIndex)
            {
                nNew.addNodeKeyBlockIndex(mk, rhsn1.myIndex, 0);
                doneWithNode(nNew);
            }
            else
            {
                nodeIndex = newnode;
                key = mk;
            }
            doneWithNode(rhsn1);
            doneWithNode(n);

            return true;
        }

        /// <summary>
        /// Returns null when the caller has nothing more to do. Otherwise it returns the node left
        /// underfull, still referenced, so the parent can rebalance it without fetching it again
        /// and then release it.
        /// </summary>
        private  DBBTree<TKey,TValue>.nodeIterate privateDelete(byte[] key, int nodeIndex, int parentIndex, ref bool success)
        {
            nodeIterate n = getBPTreeNode(nodeIndex, parentIndex);
            int i = n.binarySearch( key);

            // binarySearch returns at most Count - 1, so this is a consistency check.
            if (n.Count == i)DBFile.BreakError();

            if (n.isLeaf)
            {
                if (i < 0 || n.compareBuf2Key(i,key)!=0) 
                { 
                    doneWithNode(n); return null; 
                } 
 
                success = true;
                n.shiftLeafLefttAt(i);

                // At 510 per leaf the minimum is 255. The root leaf is exempt and may shrink to
                // zero.
                int leafMin = m_maxElementsLeaf / 2;
                if (n.Count >= leafMin || (-1 == parentIndex)) 
                { 
                    doneWithNode(n); return null;  //clean exit or can exit ok
                }

                return n; //unhappy exit,  bubble up the tree so it can be handled there
            }


            //recurse down the branch deletions 
            int blockIndex  = n.childIndex(i);
            nodeIterate delN = privateDelete(key, blockIndex, n.myIndex, ref success);

            if ( delN == null) //cleanly exit
            {
                doneWithNode(n);
                return delN;
            }

            //deal with clearning up on the dirty exit back up the tree towards the root
           
            int lhsCount = 0; int lhsMax;
            // The left sibling is child i - 1 (the leading child when i = 0), and a right sibling
            // exists only when i < Count - 1. A missing sibling leaves its count at 0, which rules
            // it out below.
            int thisCount = delN.Count;
            int rhsCount = 0; int rhsMax;
            int ilhs = -1;
            int irhs = -2;
            nodeIterate lhsn = null;
            nodeIterate rhsn = null;

            if (i > -1) //we have a left
            {
                
                ilhs = n.childIndex(i - 1);
                lhsn = getBPTreeNode(ilhs, parentIndex);
                if (lhsn.isLeaf == delN.isLeaf)
                  lhsCount = lhsn.Count;
            }

            if (i < n.Count - 1) //we have a right
            {
                irhs = n.childIndex(i + 1);
                rhsn = getBPTreeNode(irhs, parentIndex);
                if (rhsn.isLeaf == delN.isLeaf)
                    rhsCount = rhsn.Count;                
            }

            // Half the capacity is the minimum fill. A sibling lends only when it holds more than
            // that.
            lhsMax = ((delN.isLeaf) ? m_maxElementsLeaf : m_maxElementsNode) / 2;
            rhsMax = ((delN.isLeaf) ? m_maxElementsLeaf : m_maxElementsNode) / 2;

             bool bValDone = false; //are we done validating?
            // Borrowing from the left evens the two nodes out. Example: left 300 and underfull 254
            // give mt = 277, so 23 pairs move from the end of the left sibling to the front of
            // delN.
            if (lhsCount > lhsMax)
            {
                if (lhsCount + thisCount >= lhsMax * 2)
                {
                    int mt = ((lhsCount + thisCount) / 2);
                    addright(n, i, lhsn, delN, mt);
                    bValDone  = true;
                }
                else
                    DBFile.BreakError();
            }

        if(!bValDone)
        {
            // Borrowing from the right evens the nodes the same way. addleft moves items from the
            // front of the right sibling onto the end of delN.
            if (rhsCount > rhsMax)
            {
                if (thisCount + rhsCount >= rhsMax * 2)
                {
                    int mt = ((rhsCount + thisCount) / 2);
                    addleft(n, i, delN, rhsn, mt);
                    bValDone  = true;
                }
                else
                    DBFile.BreakError();
            }
        }

            if (bValDone) //done
            {
                doneWithNode(lhsn);
                doneWithNode(rhsn);
                doneWithNode(delN);
            }
            else if (lhsCount > 0)
            {
                int totalCount = (lhsCount + thisCount);
                addleft(n, i - 1, lhsn, delN, totalCount);
                if (!delN.isLeaf) lhsn.addNodeKeyBlockIndex(n.getkeyDeprecate(i), delN.childIndex(-1), lhsn.Count);
                if (delN.Count != 0)DBFile.BreakError();
                //we are killing a node
                if (delN.isLeaf)
                {
                    // Takes the emptied leaf out of the chain by joining the left sibling to
                    // delN's right neighbour.
                    lhsn.m_leafRHSIndex = delN.m_leafRHSIndex;
                    if (lhsn.m_leafRHSIndex >= 0)
                    {
                        nodeIterate rhs = getBPTreeNode(lhsn.m_leafRHSIndex, -2);
                        rhs.m_leafLHSIndex = ilhs;                        
                        doneWithNode(rhs);
                    }
                }
                doneWithNode(lhsn);
                doneWithNode(rhsn);

                // Frees the emptied block and then drops its separator from n.
                deleteNode(blockIndex);  //unlink from the linked list and from DB
                n.removeNodeKeyBlockIndex(i);
            }
            else
                if (rhsCount > 0)
                {
                    // Merges the right sibling into delN instead. Its block is freed and separator
                    // i + 1 removed, and the leaf chain skips over it.
                    int totalCount = (rhsCount + thisCount);
                    addleft(n, i, delN, rhsn, totalCount);
                    if (!delN.isLeaf) delN.addNodeKeyBlockIndex(n.getkeyDeprecate(i + 1), rhsn.childIndex(-1), delN.Count);


                    if (delN.isLeaf)
                    {
                        delN.m_leafRHSIndex = rhsn.m_leafRHSIndex;

                        if (delN.m_leafRHSIndex >= 0)
                        {
                            nodeIterate rhs0 = getBPTreeNode(delN.m_leafRHSIndex, -2);
                            rhs0.m_leafLHSIndex = blockIndex;                            
                            doneWithNode(rhs0);
                        }

                    }
                    if (rhsn.Count != 0)DBFile.BreakError();

                    doneWithNode(lhsn);
                    doneWithNode(delN);

                    deleteNode(irhs);  //unlink from the linked list and remove the DB
                    n.removeNodeKeyBlockIndex(i + 1);
                }
                else
                    DBFile.BreakError();

            //determine if an exit from this iteration is ok 
            if (n.Count < m_maxElementsNode / 2)
                delN = n;
            else
                delN = null;
            
            if (delN == null) doneWithNode(n); 
              
            return delN; //may be null if successful exit
        }

        /// <summary>
        /// Moves items from the front of rhs onto the end of lowNode until lowNode holds midTarget;
        /// index + 1 is rhs's separator in n. In a leaf the new separator is rhs's first remaining
        /// key. In a branch the old separator comes down with rhs's leading child, each moved child
        /// is re-parented, and the key of the last moved entry goes up while that entry's child
        /// becomes rhs's leading child after shiftLeftBy.
        /// </summary>
        private void addleft(nodeIterate n, int index, nodeIterate lowNode, nodeIterate rhs, int midTarget)  //index into n of the raising value, 
        {
            int rhsIndex = rhs.myIndex;
            int lowIndex = lowNode.myIndex;
            int lowOrigCount = lowNode.Count;
            int additionToLow = (midTarget - lowOrigCount);

            if (lowNode.isLeaf) //do a bulk copy
            {
                byte[] rhsk = rhs.getkeyDeprecate(additionToLow);
                n.setNodeKeyBlockIndex(rhsk, rhsIndex, index + 1);
                lowNode.copyLeafKeyValues(0, rhs, lowOrigCount, additionToLow); //do the bulk copy for the other
                
            }
            else
            {
                int rhsLChildInd = rhs.childIndex(-1);
                lowNode.addNodeKeyBlockIndex(n.getkeyDeprecate(index + 1), rhsLChildInd, lowOrigCount);//add the parent + +new child

                nodeIterate parentUpdate = getBPTreeNode(rhsLChildInd, rhsIndex);
                parentUpdate.setParent(lowIndex);
                doneWithNode(parentUpdate);

                byte[] chk = new byte[m_sizeTKey];
                int childind;
                {
                for (int x = 1; x < additionToLow; x++)
                {                    
                    rhs.getNodeKeyIndex(x - 1, ref chk, out childind);                    
                    lowNode.addNodeKeyBlockIndex( chk,childind, lowOrigCount + x);

                    parentUpdate = getBPTreeNode(childind, n.myIndex);
                    parentUpdate.setParent(lowIndex);
                    doneWithNode(parentUpdate);
                }
                }
                n.setNodeKeyBlockIndex(rhs.getkeyDeprecate(additionToLow - 1), rhsIndex, index+1);
            }
            rhs.shiftLeftBy( additionToLow ); //move the number of items to the left by the number moved off it 

        }

        /// <summary>
        /// Moves items from the end of lhs to the front of lowNode; index is lowNode's separator in
        /// n. Leaf example: lhs 300, low 254, midTarget 277 give 23 moves. lowNode is shifted right
        /// 23 slots, lhs pairs 277 to 299 fill slots 0 to 22, the separator becomes lhs key 277,
        /// and lhs is cut to 277.
        /// </summary>
        private void addright(nodeIterate n, int index, nodeIterate lhs, nodeIterate lowNode, int midTarget) //midTarget is the total number required in the left for a new perfect single raise to the tree
        {
            int lhsIndex = lhs.myIndex;
            int lowIndex = lowNode.myIndex;
            int lhsOrigCount = lhs.Count;
            int lowOrigCount = lowNode.Count;
            int additionToLow = (midTarget - lowOrigCount);

            lowNode.shiftRightBy(additionToLow);
            //now copy over the n.key at index, and n.child at index onwards for all 
            if (lowNode.isLeaf)
            {
                lowNode.copyLeafKeyValues(lhsOrigCount - additionToLow, lhs, 0, additionToLow);//do the bulk copy
                lowNode.resize(lowOrigCount + additionToLow);
            }
            else
            {
                // After shiftRightBy, the old leading child sits in the child slot of entry
                // additionToLow - 1, so that entry takes the old separator from n. The moved-in
                // lhs child becomes the new leading child, and the loop fills entries 0 to
                // additionToLow - 2.
                lowNode.setkey(n.getkeyDeprecate(index), additionToLow - 1);
                int rhsLChildInd = lhs.childIndex(lhsOrigCount - additionToLow);
                lowNode.setNodeKeyBlockIndex(null, rhsLChildInd, -1);//setfirst index
                nodeIterate parentUpdate = getBPTreeNode(rhsLChildInd, lhsIndex);
                parentUpdate.setParent(lowIndex);
                doneWithNode(parentUpdate);

                byte[] chk = new byte[m_sizeTKey];
                int childind;
                for (int x = 1; x < additionToLow; x++)
                {
                    lhs.getNodeKeyIndex(lhsOrigCount - additionToLow + x, ref chk, out childind);                    
                    lowNode.setNodeKeyBlockIndex(chk, childind, x - 1);

                    parentUpdate = getBPTreeNode(childind, n.myIndex);
                    parentUpdate.setParent(lowIndex);
                    doneWithNode(parentUpdate);
                }
            }
            // The first key that moved, or for a branch the key left over above the new leading
            // child, becomes the new separator in n.
            byte[] lhsk = lhs.getkeyDeprecate(lhsOrigCount - additionToLow);
            n.setkey(lhsk, index);
            lhs.resize(lhsOrigCount - additionToLow);
            
        }

        //nested classes

        private partial class nodeIterate  //holds the memory version of any node 
        {
            /// <summary>
            /// For a leaf this counts key/value pairs. For a branch it counts keys, and there is
            /// one more child than keys.
            /// </summary>
            private int m_numElements;
            private int m_parent;

            private int m_myIndex;
            private bool m_bBranchNode; 
            private byte[] m_buf;

            private int m_elementOffsetBase;
            private int m_elementOffsetMult;

            /// <summary>
            /// Neighbour leaf block indexes in key order, with -1 meaning none. They are stored
            /// only in leaf headers.
            /// </summary>
            public int m_leafRHSIndex = -1;
            public int m_leafLHSIndex = -1;

            public nodeIterate(int index)
                : this(true, index, -1)
            {
            }

            public nodeIterate(bool bleaf, int index, int parentIndex)
            {
                m_bBranchNode = !bleaf;
                m_parent = parentIndex;               
                init(index);
            }

            private void init(int index)
            {
                m_numElements = 0;     
                m_myIndex = index;

                m_buf = new byte[m_NodeMaxBytes];

                m_elementOffsetBase = (m_bBranchNode) ? FILE_BRANCH_HEADER_SIZE + m_sizeTIndex : FILE_LEAF_HEADER_SIZE;
                m_elementOffsetMult = (m_bBranchNode) ? m_sizeTKeyIndex : m_sizeTKeyValue;
            }

            public byte[] bytes
            {
                get { return m_buf; }                
            }

            public void setParent (int parent)
            {
                m_parent = parent;
            }
             
            public int parentIndex
            {
                get { return m_parent; }
            }

            public int myIndex
            {
                get { return m_myIndex; }
            }

            public bool isLeaf
            {
                get { return (false == m_bBranchNode); }
            }

            public int  Count
            {
                get { return m_numElements; }
            }

            /// <summary>
            /// Opens a slot at index by moving later elements one slot right and raises the count.
            /// index equal to Count simply appends. In a branch the offset skips the leading child,
            /// so that child never moves.
            /// </summary>
            public void shiftRightAt(int index) //leaf and parent node  aware
            {
                int total = m_numElements - index;

                if (total > 0)
                {
                    if (m_bBranchNode == false) //the offsets start with the key not the index so data offset id different
                    {
                        int offs = index * m_sizeTKeyValue + FILE_LEAF_HEADER_SIZE;
                        Array.Copy(m_buf, offs, m_buf, offs + m_sizeTKeyValue, total * m_sizeTKeyValue);
                    }
                    else
                    {
                        int offs = index * m_sizeTKeyIndex + FILE_BRANCH_HEADER_SIZE + m_sizeTIndex;
                        Array.Copy(m_buf, offs, m_buf, offs + m_sizeTKeyIndex, total * m_sizeTKeyIndex);
                    }

                }
                m_numElements++;
            }

            /// <summary>
            /// Removes the pair at index by moving the later pairs left. Example: count 4 at index
            /// 1 moves 2 pairs.
            /// </summary>
            public void shiftLeafLefttAt(int index) //leaf aware only 
            {
      
                int total = m_numElements - (index + 1);

                if (total > 0)
                {
                    int offs = index * m_sizeTKeyValue + FILE_LEAF_HEADER_SIZE;
                    Array.Copy(m_buf, offs + m_sizeTKeyValue, m_buf, offs, total * m_sizeTKeyValue);
                }

                m_numElements--;
            }

            /// <summary>
            /// The count is lowered first so the copy length covers only the survivors. In a branch
            /// the copy starts at the child slot of entry by - 1, so that child becomes the new
            /// leading child.
            /// </summary>
            public void shiftLeftBy(int by) //typically for deletes 
            {
                m_numElements -= by;

                if (by > 0)
                {
                    if (m_bBranchNode == false)
                    {
                        byte[] tmpbuf = m_buf;
                        Array.Copy(m_buf, by * m_sizeTKeyValue + FILE_LEAF_HEADER_SIZE, tmpbuf, FILE_LEAF_HEADER_SIZE, m_numElements * m_sizeTKeyValue);
                    }
                    else
                    {
                        byte[] tmpbuf = m_buf;
                        Array.Copy(m_buf, by * m_sizeTKeyIndex + FILE_BRANCH_HEADER_SIZE, tmpbuf, FILE_BRANCH_HEADER_SIZE, (m_numElements * m_sizeTKeyIndex + m_sizeTIndex));
                    }
                }
            }


            /// <summary>
            /// The branch copy includes the leading child, so it ends up as the child slot of entry
            /// by - 1. The count is raised by the number of slots opened.
            /// </summary>
            public void shiftRightBy(int by) //typically for delete re-balancing
            {
                int total = m_numElements;

                if (total > 0)
                {
                    if (m_bBranchNode == false)
                    {
                        byte[] tmpbuf = m_buf;
                        Array.Copy(m_buf, FILE_LEAF_HEADER_SIZE, tmpbuf, by * m_sizeTKeyValue + FILE_LEAF_HEADER_SIZE, total * m_sizeTKeyValue);
                    }
                    else
                    {
                        byte[] tmpbuf = m_buf;
                        Array.Copy(m_buf, FILE_BRANCH_HEADER_SIZE, tmpbuf, by * m_sizeTKeyIndex + FILE_BRANCH_HEADER_SIZE, (total * m_sizeTKeyIndex + m_sizeTIndex));
                    }

                }
                m_numElements += by;

            }

            /// <summary>
            /// Index -1 reads the leading child at offset 8. Index i reads entry i's child at 8 +
            /// (i + 1) * (key size + 4).
            /// </summary>
            public int childIndex(int index)
            {
                if (m_bBranchNode == false )
                    DBFile.BreakError();

                int ret = BitConverter.ToInt32(m_buf, (m_sizeTKeyIndex * (index + 1)) + FILE_BRANCH_HEADER_SIZE);
                return ret;
            }

            /// <summary>
            /// Returns the index of the last key not greater than the search key, or -1. Example
            /// with [10,20,30]: 20 gives 1, 25 gives 1, 5 gives -1, 40 gives 2.
            /// </summary>
            public int binarySearch(byte[] key)
            {
                int first = 0;
                int last = m_numElements;

                while (first < last)
                {
                    int mid = first + (last - first) / 2;

                    if (compareBuf2Key(mid, key) < 0)
                        first = mid + 1;
                    else
                        last = mid;
                }

                if (first < m_numElements)
                {
                    if (0 >= compareBuf2Key(first, key))
                        return first;
                    else
                        return first - 1;
                }
                else
                    return (m_numElements - 1);
            }

            /// <summary>
            /// Returns a new array, so the key survives later shifts of this node's buffer.
            /// </summary>
            public byte[] getkeyDeprecate(int index)
            {
                byte[] ret = new byte[m_sizeTKey];
                if (m_bBranchNode == false)
                {                
                    Array.Copy(m_buf, index * m_sizeTKeyValue + FILE_LEAF_HEADER_SIZE, ret, 0, m_sizeTKey); // deal with key value pair index offsets
                }                
                else
                {
                    Array.Copy(m_buf, m_sizeTIndex + index * m_sizeTKeyIndex + FILE_BRANCH_HEADER_SIZE, ret, 0, m_sizeTKey);
                }
                return ret;
            }

            public void getkey(int index, ref byte[] ret)
            {
                if (false == m_bBranchNode)
                {
                    Array.Copy(m_buf, index * m_sizeTKeyValue + FILE_LEAF_HEADER_SIZE, ret, 0, m_sizeTKey); // do NOT copy the value pair
                
                }
                else
                {
                    Array.Copy(m_buf, m_sizeTIndex + index * m_sizeTKeyIndex + FILE_BRANCH_HEADER_SIZE, ret, 0, m_sizeTKey);
                }
            }

            public void setkey(byte[] key, int index)
            {
                if (index >= m_numElements)
                {
                    DBFile.BreakError();
                }

                if (m_bBranchNode == false)
                {
                    Array.Copy(key, 0, m_buf, index * m_sizeTKeyValue + FILE_LEAF_HEADER_SIZE, m_sizeTKey); // do NOT copy the value pair
                }
                else
                {
                    Array.Copy(key, 0, m_buf, m_sizeTIndex + index * m_sizeTKeyIndex + FILE_BRANCH_HEADER_SIZE, m_sizeTKey);
                }
            }

            public void getval(int index, ref byte[] ret)
            {
                if (index >= m_numElements)
                {
                    DBFile.BreakError();
                }

                if (m_bBranchNode == true)
                {
                    DBFile.BreakError();
                }

                Array.Copy(m_buf, m_sizeTKey + index * m_sizeTKeyValue + FILE_LEAF_HEADER_SIZE, ret, 0, m_sizeTValue);
            }

            /// <summary>
            /// Only shrinks. Entries past newSize stay in the buffer but are no longer counted.
            /// </summary>
            public void resize(int newSize) //useful function after splitting
            {
                if (newSize >= m_numElements)
                {
                    DBFile.BreakError();
                }

                m_numElements = newSize;
            }

            /// <summary>
            /// Only appends: index must equal the current count.
            /// </summary>
            public void addNodeKeyBlockIndex(byte[] key, int blockIndex, int index)
            {
                if (index != m_numElements)
                {
                    DBFile.BreakError();
                }


                if (m_bBranchNode == false)
                {
                    DBFile.BreakError();
                }
                int offset = (m_sizeTIndex + index * m_sizeTKeyIndex + FILE_BRANCH_HEADER_SIZE);
                Array.Copy(key, 0, m_buf, offset, m_sizeTKey);

                byte[] nib = BitConverter.GetBytes(blockIndex);
                Array.Copy(nib, 0, m_buf, offset + m_sizeTKey, m_sizeTIndex);
                m_numElements++;
            }

            /// <summary>
            /// With index -1 the offset works out to 8 - key size, so only the block index is
            /// written, into the leading child slot at offset 8, and key may be null.
            /// </summary>
            public void setNodeKeyBlockIndex(byte[] key, int blockIndex, int index)
            {
                if (index >= m_numElements)
                {
                    DBFile.BreakError();
                }


                if (m_bBranchNode == false)
                {
                    DBFile.BreakError();
                }
                int offset = (m_sizeTIndex + index * m_sizeTKeyIndex + FILE_BRANCH_HEADER_SIZE);

                if (index >= 0)
                {
                    Array.Copy(key, 0, m_buf, offset, m_sizeTKey);
                }

                byte[] nib = BitConverter.GetBytes(blockIndex);
                Array.Copy(nib, 0, m_buf, offset + m_sizeTKey, m_sizeTIndex);
            }

            public void getNodeKeyIndex(int index, ref byte[] key, out int blockIndex)
            {
                if (index >= m_numElements)
                {
                    DBFile.BreakError();
                }

                if (m_bBranchNode == false)
                {
                    DBFile.BreakError();
                }
                int offset = m_sizeTIndex + index * m_sizeTKeyIndex + FILE_BRANCH_HEADER_SIZE;
                Array.Copy(m_buf, offset, key, 0, m_sizeTKey);


                blockIndex = BitConverter.ToInt32(m_buf, offset + m_sizeTKey);
            }

            /// <summary>
            /// Copies numPairs pairs starting at srcIndex in src into this leaf starting at
            /// dstIndex.
            /// </summary>
            public void copyLeafKeyValues(int srcIndex, nodeIterate src, int dstIndex, int numPairs)
            {
                if (m_bBranchNode == true)
                {
                    DBFile.BreakError();
                }

                int srcoff = srcIndex * m_sizeTKeyValue + FILE_LEAF_HEADER_SIZE;
                int dstoff = dstIndex * m_sizeTKeyValue + FILE_LEAF_HEADER_SIZE;

                Array.Copy(src.m_buf, srcoff, m_buf, dstoff, numPairs * m_sizeTKeyValue);

                // The copy adds to the destination's count, so a caller copying into space
                // already opened with shiftRightBy sets the count back with resize.
                m_numElements += numPairs;
            }

            public void getLeafKeyValue(int index, ref byte[] k, ref byte[] v)
            {
                if (index >= m_numElements)
                {
                    DBFile.BreakError();
                }

                if (m_bBranchNode == true)
                {
                    DBFile.BreakError();
                }

           
                int off = index * m_sizeTKeyValue + FILE_LEAF_HEADER_SIZE;                
                Array.Copy(m_buf, off, k, 0, m_sizeTKey);
                Array.Copy(m_buf, off + m_sizeTKey, v, 0, m_sizeTValue);
                
            }

            public void setLeafKeyValue(byte[] key, byte[] val, int index)
            {
                if (index >= m_numElements)
                {
                    DBFile.BreakError();
                }

                if (m_bBranchNode == true)
                {
                    DBFile.BreakError();
                }

                
                int off = index * m_sizeTKeyValue + FILE_LEAF_HEADER_SIZE;

                Array.Copy(key, 0, m_buf, off, m_sizeTKey);
                Array.Copy(val, 0, m_buf, off + m_sizeTKey, m_sizeTValue);
                
            }



            /// <summary>
            /// A negative first Int32 marks a branch; zero or more marks a leaf. The bytes consumed
            /// are checked against the header size for that type.
            /// </summary>
            public bool interpretBuffer()
            {
                int index = 0;
                int val;
                DBFile.buf2var(m_buf, out val, ref index);

                if (val < 0) //negative element count marks a branch node
                {
                    m_bBranchNode = true;
                    m_numElements = -val;

                    DBFile.buf2var(m_buf, out m_parent, ref index);

                    if (FILE_BRANCH_HEADER_SIZE != index)
                        DBFile.BreakError();
                }
                else //its a leaf
                {
                    m_numElements = val; //its positive and therefore a leaf
                    m_bBranchNode = false;

                    DBFile.buf2var(m_buf, out m_parent, ref index);
                    DBFile.buf2var(m_buf, out m_leafRHSIndex, ref index);
                    DBFile.buf2var(m_buf, out m_leafLHSIndex, ref index);

                    if (FILE_LEAF_HEADER_SIZE != index)
                        DBFile.BreakError();
                }

                m_elementOffsetBase = (m_bBranchNode) ? FILE_BRANCH_HEADER_SIZE + m_sizeTIndex : FILE_LEAF_HEADER_SIZE;
                m_elementOffsetMult = (m_bBranchNode) ? m_sizeTKeyIndex : m_sizeTKeyValue;

                return true;
            }

            /// <summary>
            /// Re-encodes the header fields into the buffer. This has to happen before the block is
            /// written, as doneWithNode and writeMain do, since elements are edited in the buffer
            /// but the counts and links live in fields.
            /// </summary>
            public void updateBuffer()
            {
                int index = 0;
                if (m_bBranchNode)
                {
                    DBFile.add2buf(m_buf, -m_numElements, ref index);   //we are asking for a branch node
                    DBFile.add2buf(m_buf, m_parent, ref index);

                    if (FILE_BRANCH_HEADER_SIZE != index)
                        DBFile.BreakError();
                }
                else
                {
                    DBFile.add2buf(m_buf, m_numElements, ref index);   //we are asking for a leaf node 
                    DBFile.add2buf(m_buf, m_parent, ref index);
                    DBFile.add2buf(m_buf, m_leafRHSIndex, ref index);
                    DBFile.add2buf(m_buf, m_leafLHSIndex, ref index);
                    if (FILE_LEAF_HEADER_SIZE != index)
                        DBFile.BreakError();
                }
            }
        }
    }

}
