using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace NativeDrawingHelpers
{
    // Store both representations 
    class PenPair
    {
        public System.Drawing.Pen managedPen;
        public unsafe Gdiplus.Pen* nativePen;

        public PenPair()
        {
            managedPen = null;
        }
    }

    public class PenPool
    {
        // the native forms have to persist just as long as the .Net forms, in case of wrapper interop
        static Dictionary<Color, int> mPenIDs = new Dictionary<Color, int>();
        /// <summary>
        /// The index in this list is the pen id; the dictionary maps a colour to that id.
        /// </summary>
        static List<PenPair> mPens = new List<PenPair>();

        public static int Count
        {
            get { return mPens.Count; }
        }

        public static unsafe Gdiplus.Pen* LookupNative(int penID)
        {
            // The id must come from this pool, otherwise the lookup throws an out-of-range
            // exception.
            return mPens[penID].nativePen;
        }

        public static System.Drawing.Pen Lookup(int penID)
        {
            return mPens[penID].managedPen;
        }

        // class only exists for static access
        public PenPool()
        {
        }
    }
}
