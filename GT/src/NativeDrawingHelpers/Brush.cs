using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace NativeDrawingHelpers
{
    class BrushPair
    {
        public System.Drawing.Brush managedBrush;
        public unsafe Gdiplus.Brush* nativeBrush;

        public unsafe BrushPair()
        {
            managedBrush = null;
            nativeBrush = null;
        }
    }

    public class BrushPool
    {
        // the native forms have to persist just as long as the .Net forms, in case of wrapper interop
        static Dictionary<Color, int> mBrushIDs = new Dictionary<Color, int>();
        /// <summary>
        /// The index in this list is the brush id; the dictionary maps a colour to that id.
        /// </summary>
        static List<BrushPair> mBrushes = new List<BrushPair>();

        public static int Count
        {
            get { return mBrushes.Count; }
        }

        public static unsafe Gdiplus.Brush* LookupNative(int brushID)
        {
            // The id must be below Count.
            return mBrushes[brushID].nativeBrush;
        }

        public static System.Drawing.Brush Lookup(int brushID)
        {
            return mBrushes[brushID].managedBrush;
        }

        // class only exists for static access
        public BrushPool()
        {
        }
    }
}
