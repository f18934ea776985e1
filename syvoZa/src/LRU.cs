using System.Collections.Generic;
using System.Linq;

namespace syvoZa
{
    /// <summary>
    /// Maps int indexes to reference counts while live; once released to zero, an index moves to a
    /// stale set ordered by access stamp, and the lowest stamp is evicted when the stale set
    /// reaches m_max.
    /// </summary>
    public class LRUIntSortedDictionary
    {
        int m_max;//Maximum Size of the LRU Cache
        uint m_access;//Cache Access Counter

        Dictionary<int, uint> m_live = new Dictionary<int, uint>();//UnorderedDictionary of live index values
        Dictionary<int, uint> m_x2c = new Dictionary<int, uint>();//UnorderedDictionary of stale index values
        /// <summary>
        /// Keyed by the access stamp so that First() is always the stalest entry; m_x2c is its
        /// inverse and the two must be changed together.
        /// </summary>
        SortedDictionary<uint, int> m_c2x = new SortedDictionary<uint, int>();//OrderedDictionary of stale index values

        //LRU storage class constructor
        public LRUIntSortedDictionary(int max)
        {
            m_max = max;
        }
        //Indicates an index value has been cached
        public void AddRef(int x)
        {
            // All state is guarded by locking m_live, so every path that touches m_x2c or m_c2x
            // must hold this lock.
            lock (m_live)
            {
                uint c;
                //Add a reference to a live index
                if (m_live.TryGetValue(x, out c)) m_live[x] = c + 1;
                else//Add a new live index entry
                {
                    m_live[x] = 1;
                    //x isn't live so remove it from the collection of stale entries
                    if (m_x2c.TryGetValue(x, out c))
                    {//x was stale: make it live
                        // Both maps are cleared so a revived index can never be evicted while it
                        // is live.
                        m_c2x.Remove(c);
                        m_x2c.Remove(x);
                    }
                }
            }
        }
        //Indicates an index value is no longer cached
        public bool Release(int x, out int purge)
        {
            var rtn = false;
            purge = 0;
            uint c;
            lock (m_live)
            {
                if (m_live.TryGetValue(x, out c))
                {//x had live references
                    // Only the last release makes x stale; earlier releases just decrement the
                    // count.
                    if (1 == c)
                    {//x is no longer live: make it stale
                        //Remove the element from the live entries
                        m_live.Remove(x);
                        //Increment the cache access counter
                        m_access++;
                        //Add the element to the collection of stale entries
                        m_x2c[x] = m_access;
                        // m_access only grows, so each new stale entry gets a stamp higher than
                        // all older ones; once the uint wraps, new stamps sort before old ones and
                        // eviction order no longer follows age.
                        m_c2x[m_access] = x;
                        // Eviction happens when the count reaches m_max rather than exceeds it, so
                        // at most m_max - 1 stale entries remain; with max 3, the third stale
                        // index evicts the oldest and two stay.
                        if (m_c2x.Count >= m_max)
                        {
                            //The LRU cache is full
                            //remove the stalest element from the cache:
                            //  the one with the lowest access count value
                            c = m_c2x.First().Key;
                            //return it to the caller
                            purge = m_c2x[c];
                            //remove it from the collection of stale entries
                            m_c2x.Remove(c);
                            // The evicted index can be x itself when m_max is 1 or less.
                            m_x2c.Remove(purge);
                            //Inform the caller the returned value must be purged 
                            rtn = true;
                        }
                    }
                    else m_live[x] = c - 1;//Remove a reference to a live index
                }
            }
            // When true, purge holds an index that is no longer tracked and whose cached data the
            // caller must drop.
            return rtn;
        }
    }
    /// <summary>
    /// LRU Cache for integers
    /// </summary>
    public class LRUIntCircular
    {
        //sorts by eldness: most recently used on the left; youngness on the right
        class sortedLinkMgr
        {
            /// <summary>
            /// Node of a fixed ring of m_max slots; next and previous are slot indexes, not values.
            /// </summary>
            struct link
            {
                public int x;
                public uint next;
                public uint previous;
            }
            /// <summary>
            /// Maps each stale value to its slot; its Count is the number of occupied slots.
            /// </summary>
            Dictionary<int, uint> m_x2at = new Dictionary<int, uint>();
            uint m_last;
            link[] m_staleLinks;

            public sortedLinkMgr(int max)
            {
                // max must be at least 1, or indexing m_staleLinks[max - 1] below throws.
                m_staleLinks = new link[max];
                //init the array as a circularly linked list
                //eldest[this.m_stale.Length - 1] and eldest[0] are adjacent
                for (uint i = 0; i < max; i++)
                {
                    m_staleLinks[i].x =
                    -1;
                    // For i = 0 this wraps to uint.MaxValue, which the line after the loop
                    // overwrites.
                    m_staleLinks[i].previous = i - 1;
                    m_staleLinks[i].next = i + 1;
                }
                // Closes the ring so that slot 0 and slot max - 1 are neighbours; with max 4 the
                // order is 0,1,2,3,0.
                m_staleLinks[0].previous = (uint)(max - 1);//unit of 1
                m_staleLinks[max - 1].next = 0; 
                // m_last is the youngest slot; its next is the slot filled next, which holds the
                // eldest value once the ring is full.
                m_last = 0;//Note unit of measurement for last is index, eldest[i].next and eldest[i].previous
            }
            public bool Add(int x, ref int xPurge)
            {
                bool rtn = false;
                uint at;
                //M is the least recently used link
                //N is the next least recently used link - it is the eldest staleLink
                //B is the most recently used link - it is the youngest staleLink
                //P is before B in sequence
                //The distance between B and M is m_max
                //The distance between P and N must also be m_max
                if (m_x2at.TryGetValue(x, out at))
                {
                    //Add an already stale value x that is stale to the link set
                    if (at != m_last)
                    {
                        //Unlink the value at x
                        uint unlink_prev = m_staleLinks[at].previous;
                        uint unlink_next = m_staleLinks[at].next;
                        // Moving an existing stale value only relinks it and does not change the
                        // count, so nothing is purged.
                        m_staleLinks[unlink_prev].next = unlink_next;
                        m_staleLinks[unlink_next].previous = unlink_prev;
                        //Make the value at x the youngest link in the sequence
                        uint M = m_staleLinks[m_last].next;
                        m_staleLinks[m_last].next = at;
                        m_staleLinks[M].previous = at;
                        m_staleLinks[at].next = M;
                        m_staleLinks[at].previous = m_last;
                        // Inserting x right after the old youngest and making it m_last leaves the
                        // slot that follows it as the next one to reuse.
                        m_last = at;
                    }
                }
                else
                {
                    //Fill the link at N
                    uint N = m_staleLinks[m_last].next;
                    // Once every slot is occupied, slot N holds the least recently released value,
                    // which is overwritten and reported for purging.
                    if (m_x2at.Count == m_staleLinks.Length)
                    {
                        //The links in use equals the length of the m_staleLinks array
                        //We are overwriting an LRU value which must be purged
                        rtn = true;
                        xPurge = m_staleLinks[N].x;
                        m_x2at.Remove(xPurge);
                    }
                    //Add link N to the lookup table
                    m_x2at.Add(x, N);
                    //Overwrite the value at N
                    m_staleLinks[N].x = x;
                    //Make link N the youngest link in the sequence
                    m_last = N;
                }
                // True only when a value was overwritten, and then xPurge holds it.
                return rtn;
            }

            public void Remove(int x) 
            {
                uint at;
                if (m_x2at.TryGetValue(x, out at))
                {
                    //Remove the element at x
                    m_x2at.Remove(x);
                    //Clear the value at x
                    m_staleLinks[at].x = -1;
                    // When the youngest value is removed, moving m_last back one step makes its
                    // freed slot the next to fill, without relinking.
                    if (m_last == at) 
                    {//x is the youngest
                        m_last= m_staleLinks[m_last].previous;
                        return;
                    }
                    //Unlink x
                    uint at_prev = m_staleLinks[at].previous;
                    uint at_next = m_staleLinks[at].next;
                    m_staleLinks[at_prev].next = at_next;
                    m_staleLinks[at_next].previous = at_prev;
                    //make the link at x the next link to be filled
                    uint M = m_staleLinks[m_last].next;
                    // The freed slot is spliced in after m_last so the next Add reuses it before
                    // any occupied slot.
                    m_staleLinks[m_last].next = at;
                    m_staleLinks[M].previous = at;
                    m_staleLinks[at].next = M;
                    m_staleLinks[at].previous = m_last;
                }
            }
        }//End: sortedLinkMgr

        /// <summary>
        /// Holds values whose reference count has fallen to zero; m_live holds counts for values
        /// still in use.
        /// </summary>
        sortedLinkMgr m_stale;
        Dictionary<int, uint> m_live = new Dictionary<int, uint>();

        public LRUIntCircular(int max)
        {
            m_stale = new sortedLinkMgr(max);
        }
        //Indicates an index value has been cached
        public void AddRef(int x)
        {
            // Locks m_live and so also guards m_stale, which has no lock of its own.
            lock (m_live)
            {
                uint c;
                //Add a reference to a live index
                if (m_live.TryGetValue(x, out c)) m_live[x] = c + 1;
                else//Add a new live index entry
                {
                    // A value returning to use leaves the stale ring, so it cannot be chosen for
                    // purging while live.
                    m_live[x] = 1;
                    //x isn't live so remove it from the collection of stale entries
                    m_stale.Remove(x);
                }
            }
        }
        //Indicates an index value is no longer cached
        public bool Release(int x, out int xPurge)
        {
            var rtn = false;
            xPurge = 0;
            uint c;
            lock (m_live)
            {
                if (m_live.TryGetValue(x, out c))
                {
                    if (1 == c)
                    {
                        m_live.Remove(x);
                        // The return value tells the caller whether xPurge holds a value that was
                        // pushed out of the ring.
                        rtn = m_stale.Add(x, ref xPurge);
                    }
                    else m_live[x] = c - 1;
                }//Silently ignore x is not live to avoid an exception being thrown
            }
            return rtn;
        }
    }//End: LRUIntCircular
    /// <summary>
    /// Default LRUInt implementation, implements LRUIntCircular
    /// </summary>
    public class LRUInt : LRUIntCircular
    {
        /// <summary>
        /// Keeps the circular implementation behind a shorter name.
        /// </summary>
        public LRUInt(int max) : base(max) { }
    }
    /// <summary>
    /// Implementation of LRUIntCircular without locking
    /// </summary>
    class LRUIntUnsafe
    {
        //sorts by eldness: most recently used on the left; youngness on the right
        class sortedLinkMgr
        {
            struct link
            {
                public int x;
                public uint next;
                public uint previous;
            }
            Dictionary<int, uint> m_x2at = new Dictionary<int, uint>();
            uint m_last;
            link[] m_staleLinks;

            public sortedLinkMgr(int max)
            {
                m_staleLinks = new link[max];
                //init the array as a circularly linked list
                //eldest[this.m_stale.Length - 1] and eldest[0] are adjacent
                for (uint i = 0; i < max; i++)
                {
                    m_staleLinks[i].x =
                    -1;
                    m_staleLinks[i].previous = i - 1;
                    m_staleLinks[i].next = i + 1;
                }
                m_staleLinks[0].previous = (uint)(max - 1);//unit of 1
                m_staleLinks[max - 1].next = 0;
                m_last = 0;//Note unit of measurement for last is index, eldest[i].next and eldest[i].previous
            }
            public bool Add(int x, ref int xPurge)
            {
                bool rtn = false;
                uint at;
                //M is the least recently used link
                //N is the next least recently used link - it is the eldest staleLink
                //B is the most recently used link - it is the youngest staleLink
                //P is before B in sequence
                //The distance between B and M is m_max
                //The distance between P and N must also be m_max
                if (m_x2at.TryGetValue(x, out at))
                {
                    //Add an already stale value x that is stale to the link set
                    if (at != m_last)
                    {
                        //Unlink the value at x
                        uint unlink_prev = m_staleLinks[at].previous;
                        uint unlink_next = m_staleLinks[at].next;
                        m_staleLinks[unlink_prev].next = unlink_next;
                        m_staleLinks[unlink_next].previous = unlink_prev;
                        //Make the value at x the youngest link in the sequence
                        uint M = m_staleLinks[m_last].next;
                        m_staleLinks[m_last].next = at;
                        m_staleLinks[M].previous = at;
                        m_staleLinks[at].next = M;
                        m_staleLinks[at].previous = m_last;
                        m_last = at;
                    }
                }
                else
                {
                    //Fill the link at N
                    uint N = m_staleLinks[m_last].next;
                    if (m_x2at.Count == m_staleLinks.Length)
                    {
                        //The links in use equals the length of the m_staleLinks array
                        //We are overwriting an LRU value which must be purged
                        rtn = true;
                        xPurge = m_staleLinks[N].x;
                        m_x2at.Remove(xPurge);
                    }
                    //Add link N to the lookup table
                    m_x2at.Add(x, N);
                    //Overwrite the value at N
                    m_staleLinks[N].x = x;
                    //Make link N the youngest link in the sequence
                    m_last = N;
                }
                return rtn;
            }

            public void Remove(int x)
            {
                uint at;
                if (m_x2at.TryGetValue(x, out at))
                {
                    //Remove the element at x
                    m_x2at.Remove(x);
                    //Clear the value at x
                    m_staleLinks[at].x = -1;
                    if (m_last == at)
                    {//x is the youngest
                        m_last = m_staleLinks[m_last].previous;
                        return;
                    }
                    //Unlink x
                    uint at_prev = m_staleLinks[at].previous;
                    uint at_next = m_staleLinks[at].next;
                    m_staleLinks[at_prev].next = at_next;
                    m_staleLinks[at_next].previous = at_prev;
                    //make the link at x the next link to be filled
                    uint M = m_staleLinks[m_last].next;
                    m_staleLinks[m_last].next = at;
                    m_staleLinks[M].previous = at;
                    m_staleLinks[at].next = M;
                    m_staleLinks[at].previous = m_last;
                }
            }
        }//End: sortedLinkMgr

        sortedLinkMgr m_stale;
        Dictionary<int, uint> m_live = new Dictionary<int, uint>();

        public LRUIntUnsafe(int max)
        {
            m_stale = new sortedLinkMgr(max);
        }
        //Indicates an index value has been cached
        public void AddRef(int x)
        {
            uint c;
            //Add a reference to a live index
            if (m_live.TryGetValue(x, out c)) m_live[x] = c + 1;
            else//Add a new live index entry
            {
                m_live[x] = 1;
                //x isn't live so remove it from the collection of stale entries
                m_stale.Remove(x);
            }
        }
        //Indicates an index value is no longer cached
        public bool Release(int x, out int xPurge)
        {
            var rtn = false;
            xPurge = 0;
            uint c;
            if (m_live.TryGetValue(x, out c))
            {
                if (1 == c)
                {
                    m_live.Remove(x);
                    rtn = m_stale.Add(x, ref xPurge);
                }
                else m_live[x] = c - 1;
            }//Silently ignore x is not live to avoid an exception being thrown
            return rtn;
        }
    }//End: LRUIntUnsafe
}
