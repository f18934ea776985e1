/*
 * Keeps a backing array whose capacity can exceed the logical Length. Resize only ever grows the
 * storage, so shrinking just lowers Length and leaves the old elements in place. Sort and
 * BinarySearch work on the first Length elements only.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace EfficientCollections
{
    public class NiceArray<T>
    {
        public int Length
        {
            get
            {
                return mLength;
            }
        }
        /// <summary>
        /// Indexes the backing array directly, so the bound is its capacity, not Length; after
        /// Resize(10) then Resize(3), index 5 can still be read.
        /// </summary>
        public T this[int index]
        {
            get
            {
                return mArray[index];
            }
            set
            {
                mArray[index] = value;
            }
        }
        public T[] InternalArray
        {
            get
            {
                return mArray;
            }
        }
        private T[] mArray;
        private int mLength;

        public NiceArray()
        {
            mArray = new T[0];
            mLength = 0;
        }

        public NiceArray(int size)
        {
            mArray = new T[size];
            mLength = size;
        }

        public T First()
        {
            return mArray[0];
        }

        public T Last()
        {
            // With Length 0 this reads index -1 and throws.
            return mArray[mLength-1];
        }

        public void Sort(IComparer<T> comparer)
        {
            Array.Sort(mArray, 0, mLength, comparer);
        }

        public int BinarySearch(T val, IComparer<T> comparer)
        {
            return Array.BinarySearch(mArray, 0, mLength, val, comparer);
        }

        public void Resize(int size)
        {
            if(size > mArray.Length)
            {
                Array.Resize(ref mArray, size);
            }
            mLength = size;
        }
    }
}
