using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using PaCore.Utils;

namespace PaCore.PaRoot.TimeLine
{
	/// <summary>
	/// Assigns colorings to function pointers, executables or names. And provides lookups 
	/// from this domain to solid colors.
	/// </summary>
	class ColorMapper
	{
		/// <summary>
		/// This is the minimum sum of per-channel differences, on a range of 0 to 765, that a
		/// palette color needs to stay after a reservation.
		/// </summary>
		private const int kMinColorDiff = 100;
        /// <summary>
        /// Points to the next palette slot to hand out, wrapping at the end of the palette.
        /// </summary>
        private int mPaletteIndex;
        private Color[] mPalette;

        /// <summary>
        /// Reset copies this array, so removing colors from mPalette never changes it.
        /// </summary>
        private readonly Color[] kInitPalette = new Color[] {
            Color.DarkSlateGray,Color.DodgerBlue ,
            Color.DarkSeaGreen, Color.Peru, Color.DarkViolet,
            Color.DarkTurquoise, Color.DarkGoldenrod, Color.DarkSalmon,
            Color.DarkOliveGreen, Color.DarkOrange, Color.DarkRed, Color.Crimson,
            Color.DarkCyan, Color.DarkGreen, Color.DarkSlateBlue, Color.DeepPink,
            Color.DeepSkyBlue
            };

        /// <summary>
        /// Reserved colors take precedence over colors handed out from the palette.
        /// </summary>
        private Dictionary<string, Color> mReservedNamedTaskColors = new Dictionary<string,Color>();
        private Dictionary<UInt64, Color> mReservedFunctionTaskColors = new Dictionary<UInt64,Color>();

        private Dictionary<string, Color> mNamedTaskColor = new Dictionary<string, Color>();
        private Dictionary<UInt64, Color> mFunctionTaskColor = new Dictionary<UInt64, Color>();
        private Dictionary<Color, Brush> mBrushMap = new Dictionary<Color, Brush>();

        private object mPaletteSyncRoot = new object();

        public ColorMapper()
		{
			Reset();
		}

        /// <summary>
        /// Reserves a solid color for the given function pointer.
        /// </summary>
        /// <param name="fnPtr"></param>
        /// <param name="rgb"></param>
		public void Reserve(UInt64 fnPtr, UInt32 rgb)
		{
			// Forces alpha to 255, so 0x336699 becomes the opaque 0xFF336699. The unchecked cast
			// is needed because values at or above 0x80000000 overflow int.
			Color color = Color.FromArgb(unchecked((int)(rgb | 0xFF000000)));
            lock (mReservedFunctionTaskColors)
            {
                mReservedFunctionTaskColors[fnPtr] = color;
            }
			// Drops palette entries close to the reserved color, so new automatic colors stay
			// distinguishable from it. Colors already handed out are kept.
			RemoveSimilarColors(color);
		}

        /// <summary>
        /// Reserves a solid color for a named task type.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="rgb"></param>
        public void Reserve(string name, UInt32 rgb)
		{
			Color color = Color.FromArgb(unchecked((int)(rgb | 0xFF000000)));
            lock (mReservedNamedTaskColors)
            {
                mReservedNamedTaskColors[name] = color;
            }
			RemoveSimilarColors(color);
		}

        /// <summary>
        /// Restore the coloring to its virgin state
        /// </summary>
        public void Reset()
		{
			// Restores the full palette and clears every reservation, so reservations have to be
			// made again after a reset.
			mPalette = new Color[kInitPalette.Length];
			Array.Copy(kInitPalette, mPalette, kInitPalette.Length);
			mPaletteIndex = 0;
            mReservedNamedTaskColors.Clear();
            mReservedFunctionTaskColors.Clear();
            mNamedTaskColor.Clear();
            mFunctionTaskColor.Clear();
            mBrushMap.Clear();
        }

        public Brush GetNormalBrush(string name)
        {
            return GetBrush(GetColor(name));
        }

        public Brush GetBrightenedBrush(string name)
        {
            return GetBrush(GetColor(name).Brighten());
        }

        public Color GetNormalColor(string name)
        {
            return GetColor(name);
        }

        public Color GetAlphaBlendedColor(string name)
        {
            return GetColor(name).AlphaBlend();
        }
        
        public Color GetBrightenedColor(string name)
        {
            return GetColor(name).Brighten();
        }
        public Color GetNormalColor(UInt64 fnptr)
        {
            return GetColor(fnptr);
        }

        public Color GetAlphaBlendedColor(UInt64 fnptr)
        {
            return GetColor(fnptr).AlphaBlend();
        }

        public Color GetBrightenedColor(UInt64 fnptr)
        {
            return GetColor(fnptr).Brighten();
        }

        /// <summary>
        /// Assign a color to every distinct string in items. All objects with the same
        /// string will also have the same color; which should be the same color as given
        /// by GetNormalColor(string).
        /// </summary>
        public void Assign(IEnumerable<string> items)
        {
            // Sorting first makes the colors depend only on the set of items, not on their
            // enumeration order. Items that are already mapped keep their color.
            var itemArray = items.ToArray();
            Array.Sort(itemArray);
            for (int i = 0; i < itemArray.Length; ++i) {
                GetColor(itemArray[i]);
            }
        }

        /// <summary>
        /// Assign a color to every distinct value in items. All objects with the same
        /// value will also have the same color; which should be the same color as given
        /// by GetNormalColor(UInt64).
        /// </summary>
        public void Assign(IEnumerable<UInt64> items)
        {
            var itemArray = items.ToArray();
            Array.Sort(itemArray);
            for (int i = 0; i < itemArray.Length; ++i) {
                GetColor(itemArray[i]);
            }
        }

        private int ColorDiff(Color c1, Color c2)
        {
            // For example, (255,0,0) against (200,50,0) gives 55 + 50 + 0 = 105, which is not
            // below kMinColorDiff, so that color is kept.
            return Math.Max(c1.R, c2.R) - Math.Min(c1.R, c2.R) +
                   Math.Max(c1.G, c2.G) - Math.Min(c1.G, c2.G) +
                   Math.Max(c1.B, c2.B) - Math.Min(c1.B, c2.B);
        }


        private void RemoveSimilarColors(Color color)
        {
            lock (mPaletteSyncRoot)
            {
                mPalette = mPalette.Where((Color c) => Math.Abs(ColorDiff(c, color)) >= kMinColorDiff).ToArray();
                // If every color is too close to a reservation, Gray alone remains, so the palette
                // is never empty.
                if (mPalette.Length == 0) {
                    mPalette = new Color[] { Color.Gray };
                }
                mPaletteIndex = mPaletteIndex % mPalette.Length;
            }
        }

        private Brush GetBrush(Color c)
        {
            lock (mBrushMap)
            {
                // One brush is cached per color and handed out again on every call, so callers
                // share it.
                if (!mBrushMap.ContainsKey(c)) {
                    mBrushMap[c] = new SolidBrush(c);
                }
            }
            return mBrushMap[c];        
        }

        private Color GetColor(string name)
        {
            return GetColor(name, mReservedNamedTaskColors, mNamedTaskColor);
        }

        private Color GetColor(ulong fnptr)
        {
            return GetColor(fnptr, mReservedFunctionTaskColors, mFunctionTaskColor);
        }

        private Color GetColor<T>(T item, IDictionary<T,Color> reservedLUT, IDictionary<T,Color> normalLUT)
        {
            Color c;
            // A reserved item uses its own color and does not advance the palette index.
            if (reservedLUT.ContainsKey(item)) {
                c = reservedLUT[item];
            } else {
                lock (normalLUT)
                {
                    if (!normalLUT.ContainsKey(item))
                    {
                        // Colors are handed out round robin and repeat once the palette is used
                        // up. With all 17 colors, the 18th item gets the same color as the first.
                        normalLUT[item] = mPalette[mPaletteIndex];
                        mPaletteIndex = (mPaletteIndex + 1) % mPalette.Length;
                    }
                }
                c = normalLUT[item];
            }
            return c;
        }
    }
}
