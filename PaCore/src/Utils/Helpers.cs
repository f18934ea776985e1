/*
 * Static helpers for the UI: number formatting for exports, null-checked event raising, rectangle
 * and span geometry, hit tests for points, segments and polygons, and color changes made in a YUV
 * space so that only the luma moves. Range, RangeF and RangeD grow a lo..hi span from added values
 * and pass their Lo and Width to Helpers.RangesIntersect. Extents keeps the smallest and largest
 * value along with the object that produced each. ThrottledEvent wraps a WinForms timer so that
 * calls to Trigger raise Triggered on a later tick rather than at once.
 */
using System;
using System.Collections.Generic;
using PaCore.PaRoot.Dialogs;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

namespace PaCore.Utils
{
    static class Helpers
    {
        #region export functions
        /// <summary>
        /// Background color that AlphaBlend mixes every color toward; it is read from
        /// SystemColors.Control when the class is first used.
        /// </summary>
        static readonly Color kbgColor = SystemColors.Control;
        /// <summary>
        /// Returns null when the file cannot be opened, so callers must check the result.
        /// BeginInvoke queues the error onto the dialog's UI thread and returns at once, so this
        /// method can run off that thread.
        /// </summary>
        public static StreamWriter OpenFileForWriting(string file, ExportDialog dialog)
        {
            StreamWriter writer = null;
            try
            {
                // false truncates an existing file instead of appending to it.
                writer = new System.IO.StreamWriter(file, false);
            }
            catch
            {
                dialog.BeginInvoke(new ExportDialog.OnErrorDelegate(dialog.OnError), String.Format("Cannot open {0} for writing!", file));
            }
            return writer;
        }

        /// <summary>
        /// Groups thousands and always shows four decimals, using the current culture's separators:
        /// 1234.5 becomes "1,234.5000".
        /// </summary>
        public static string FormatDouble(double value)
        {
            return String.Format("{0:#,0.0000}", value);
        }
        /// <summary>
        /// Rounds to a whole number with grouping: 1234567.8 becomes "1,234,568".
        /// </summary>
        public static string FormatClocks(double value)
        {
            return String.Format("{0:n0}", value);
        }
        public static string FormatSeconds(double value)
        {
            return String.Format("{0:n5}", value);
        }
        public static string FormatMS(double value)
        {
            return String.Format("{0:n4}", value);
        }
        /// <summary>
        /// Takes a ratio and gives the percentage with two decimals and no percent sign: 0.1234
        /// becomes "12.34".
        /// </summary>
        public static string FormatPercent(double ratio)
        {
            return String.Format("{0:f2}", 100 * ratio);
        }

        /// <summary>
        /// Fits List.Sort(Comparison) to order pairs by key alone; values are never compared.
        /// </summary>
        public static int CompareKeyValuePairByKey<TKey, TValue>(KeyValuePair<TKey, TValue> a, KeyValuePair<TKey, TValue> b)
            where TKey : IComparable
        {
            return a.Key.CompareTo(b.Key);
        }
        #endregion export functions

        #region event helpers
        /// <summary>
        /// The handler arrives as a parameter, so the null check and the call see the same delegate
        /// even if a subscriber detaches in between.
        /// </summary>
        public static void RaiseEvent(EventHandler handler, object sender, EventArgs args)
        {
            if (handler != null)
                handler(sender, args);
        }
        public static void RaiseEvent(KeyEventHandler handler, object sender, KeyEventArgs args)
        {
            if (handler != null)
                handler(sender, args);
        }
        /// <summary>
        /// Passes null as the event args, not EventArgs.Empty, so handlers must not dereference
        /// them.
        /// </summary>
        public static void RaiseEvent(EventHandler handler, object sender)
        {
            if (handler != null)
                handler(sender, null);
        }
        public static void RaiseEvent<T>(Action<T> handler, T arg)
        {
            if (handler != null)
                handler(arg);
        }
        public static void RaiseEvent(Action handler)
        {
            if (handler != null)
                handler();
        }
        public static void RaiseEvent(VoidDelegate handler)
        {
            if (handler != null)
                handler();
        }
        /// <summary>
        /// Queues doinv onto the control's thread and returns without waiting for it to run.
        /// </summary>
        public static void BeginInvoke(Control c, VoidDelegate doinv)
        {
            c.BeginInvoke(doinv);
        }
        #endregion event helpers

        #region math
        public static void Swap<T>(ref T a, ref T b)
        {
            T tmp = a;
            a = b;
            b = tmp;
        }
        /// <summary>
        /// Spans are given as left and width, and only a strictly positive overlap counts. For
        /// example, [0, width 10] and [10, width 5] give left 10, right 10, width 0, so spans that
        /// merely touch return false.
        /// </summary>
        public static bool RangesIntersect(int l0, int w0, int l1, int w1)
        {
            int left = Math.Max(l0, l1);
            int right = Math.Min(l0 + w0, l1 + w1);
            int width = right - left;
            return width > 0;
        }
        public static bool RangesIntersect(float l0, float w0, float l1, float w1)
        {
            float left = Math.Max(l0, l1);
            float right = Math.Min(l0 + w0, l1 + w1);
            float width = right - left;
            return width > 0;
        }
        public static bool RangesIntersect(double l0, double w0, double l1, double w1)
        {
            double left = Math.Max(l0, l1);
            double right = Math.Min(l0 + w0, l1 + w1);
            double width = right - left;
            return width > 0;
        }
        /// <summary>
        /// Orders two corner points into a rectangle with non-negative size: (5,8) and (2,3) give X
        /// 2, Y 3, width 3, height 5.
        /// </summary>
        public static Rectangle CreateRect(Point a, Point b)
        {
            int x0 = Math.Min(a.X, b.X);
            int x1 = Math.Max(a.X, b.X);
            int y0 = Math.Min(a.Y, b.Y);
            int y1 = Math.Max(a.Y, b.Y);
            return new Rectangle(x0, y0, x1 - x0, y1 - y0);
        }
        /// <summary>
        /// Bounding box of both rectangles; a zero-size rectangle still pulls the result out to its
        /// location.
        /// </summary>
        public static Rectangle Union(Rectangle a, Rectangle b)
        {
            int l = Math.Min(a.Left, b.Left);
            int t = Math.Min(a.Top, b.Top);
            int r = Math.Max(a.Right, b.Right);
            int b_ = Math.Max(a.Bottom, b.Bottom);
            return new Rectangle(l, t, r - l, b_ - t);
        }
        /// <summary>
        /// Rounds value down to a multiple of pad: Pad(17, 5) is 15 and Pad(-3, 5) is -5. pad must
        /// be nonzero.
        /// </summary>
        public static double Pad(double value, double pad)
        {
            return pad * Math.Floor(value / pad);
        }

        /// <summary>
        /// Cuts a strip off the left of src, narrows src in place and returns the strip, so calls
        /// can be chained to lay out a row. With src (0,0,100,20) and amt 30, the result is
        /// (0,0,30,20) and src becomes (30,0,70,20).
        /// </summary>
        public static Rectangle SliceFromLeft(ref Rectangle src, int amt)
        {
            Rectangle ret = new Rectangle();
            ret = src;
            // amt is capped at the width, so src shrinks at most to zero width.
            amt = Math.Min(amt, src.Width);
            ret.Width = amt;
            src.X += amt;
            src.Width -= amt;
            return ret;
        }

        /// <summary>
        /// The strip comes off the right end, so src keeps its X and only narrows: src (0,0,100,20)
        /// with amt 30 returns (70,0,30,20) and leaves src (0,0,70,20).
        /// </summary>
        public static Rectangle SliceFromRight(ref Rectangle src, int amt)
        {
            Rectangle ret = new Rectangle();
            ret = src;
            amt = Math.Min(amt, src.Width);
            ret.X = (src.Width - amt) + ret.X;
            ret.Width = amt;
            src.Width -= amt;
            return ret;
        }
        /// <summary>
        /// Same as SliceFromLeft along the vertical axis: the strip is taken from the top and src
        /// moves down.
        /// </summary>
        public static Rectangle SliceFromTop(ref Rectangle src, int amt)
        {
            Rectangle ret = new Rectangle();
            ret = src;
            amt = Math.Min(amt, src.Height);
            ret.Height = amt;
            src.Y += amt;
            src.Height -= amt;
            return ret;
        }
        /// <summary>
        /// The strip comes off the bottom; src keeps its Y and only loses height.
        /// </summary>
        public static Rectangle SliceFromBottom(ref Rectangle src, int amt)
        {
            Rectangle ret = new Rectangle();
            ret = src;
            amt = Math.Min(amt, src.Height);
            ret.Y = (src.Height - amt) + ret.Y;
            ret.Height = amt;
            src.Height -= amt;
            return ret;
        }

        /// <summary>
        /// Upper bound for both the left position and the width of a span.
        /// </summary>
        private const int MaxWidth = 10000;
        /// <summary>
        /// Spans may start up to this far left of zero.
        /// </summary>
        private const int minLeft = -200;
        /// <summary>
        /// Clamps a pixel span given as left and width in place. When the span ends at or after
        /// zero and starts before minLeft, the part before minLeft is cut off and the right end
        /// stays put: l -500 and w 800 become l -200 and w 500, still ending at 300.
        /// </summary>
        public static void sanitizeLeftWidth(ref int l, ref int w)
        {
            if (l + w >= 0)
            {
                if (l < minLeft)
                {
                    w -= (minLeft - l);
                    l = minLeft;
                }
                else if (l > MaxWidth)
                {
                    l = MaxWidth; // <-- totally arbitrary number
                }
                // The width cap runs after the left adjustment, so a capped span can end earlier
                // than before.
                if (w > MaxWidth)
                {
                    w = MaxWidth;
                }
            }
            else
            {
                l = minLeft;
                w = 1 + minLeft;
            }

        }

        /// <summary>
        /// Argument order is lo, value, hi.
        /// </summary>
        public static int Clamp(int lo, int val, int hi)
        {
            if (val < lo)
                return lo;
            if (val > hi)
                return hi;
            return val;
        }

        public static double Clamp(double lo, double val, double hi)
        {
            if (val < lo)
                return lo;
            if (val > hi)
                return hi;
            return val;
        }

        /// <summary>
        /// Adds k to each channel, clamped to 0..255, so a negative k darkens. The three-argument
        /// FromArgb makes the result opaque.
        /// </summary>
        public static Color LightenRGB(Color c, int k)
        {
            return Color.FromArgb(Clamp(0, c.R + k, 255), Clamp(0, c.G + k, 255), Clamp(0, c.B + k, 255));
        }

        /// <summary>
        /// Returns the first element with the largest key, since ties do not replace it, and null
        /// for an empty source. An element whose key is int.MinValue is never chosen, because it
        /// cannot beat the starting value.
        /// </summary>
        public static T Max<T>(IEnumerable<T> source, Func<T, int> func)
            where T : class
        {
            int maxValue = int.MinValue;
            T maxObj = null;

            foreach (T o in source)
            {
                int value = func(o);
                if (value > maxValue)
                {
                    maxValue = value;
                    maxObj = o;
                }
            }
            
            return maxObj;
        }

        /// <summary>
        /// Mirror of Max: the first smallest key wins, an empty source gives null, and an element
        /// whose key is int.MaxValue is never chosen.
        /// </summary>
        public static T Min<T>(IEnumerable<T> source, Func<T, int> func)
            where T : class
        {
            int minValue = int.MaxValue;
            T minObj = null;

            foreach (T o in source)
            {
                int value = func(o);
                if (value < minValue)
                {
                    minValue = value;
                    minObj = o;
                }
            }

            return minObj;
        }

        private struct YUV
        {
            public int Y, U, V;
        }

        /// <summary>
        /// Integer form of the BT.601 RGB-to-YUV transform, where &gt;&gt; 8 divides by 256 and the
        /// +128 rounds. Black maps to Y 16, white to Y 235, and any gray to U and V of 128.
        /// </summary>
        private static YUV ToYUV(Color color)
        {
            int R = color.R;
            int G = color.G;
            int B = color.B;

            YUV result;
            result.Y = ((66 * R + 129 * G + 25 * B + 128) >> 8) + 16;
            result.U = ((-38 * R - 74 * G + 112 * B + 128) >> 8) + 128;
            result.V = ((112 * R - 94 * G - 18 * B + 128) >> 8) + 128;
            return result;
        }

        /// <summary>
        /// Inverse transform. Shifted luma and rounding can push channels past 0..255, so each is
        /// clamped. Alpha is forced to 255, so input transparency is lost.
        /// </summary>
        private static Color ToColor(YUV yuv)
        {
            int R = ((298 * (yuv.Y - 16) + 409 * (yuv.V - 128) + 128) >> 8);
            int G = ((298 * (yuv.Y - 16) - 100 * (yuv.U - 128) - 208 * (yuv.V - 128) + 128) >> 8);
            int B = ((298 * (yuv.Y - 16) + 516 * (yuv.U - 128) + 128) >> 8);
            R = Math.Min(R, 255);
            G = Math.Min(G, 255);
            B = Math.Min(B, 255);
            R = Math.Max(R, 0);
            G = Math.Max(G, 0);
            B = Math.Max(B, 0);
            return Color.FromArgb(255, R, G, B);
        }

        /// <summary>
        /// Raises luma by 60, capped at 236. Mid gray (128,128,128) has Y 126, goes to 186, and
        /// converts back to about (198,198,198).
        /// </summary>
        public static Color Brighten(this Color color)
        {
            YUV yuv = ToYUV(color);
            yuv.Y = Math.Min(yuv.Y + 60, 236);
            return ToColor(yuv);
        }

        /// <summary>
        /// Each step moves luma by 17: positive steps brighten up to 236, negative steps darken
        /// down to 16, so -2 lowers Y by 34.
        /// </summary>
        public static Color Brighten(Color color, int in_Iterations)
        {
            YUV yuv = ToYUV(color);
            if (in_Iterations >= 0)
            {
                yuv.Y = Math.Min(yuv.Y + 17 * in_Iterations, 236);
            }
            else
            {
                yuv.Y = Math.Max(yuv.Y + 17 * in_Iterations, 16);
            }
            return ToColor(yuv);
        }

        /// <summary>
        /// darkenValue is limited to 0..255. Luma gets no lower bound here, and ToColor's channel
        /// clamping keeps the result valid when it drops below 16.
        /// </summary>
        public static Color Darken(Color color, int darkenValue)
        {
            darkenValue = Math.Max(darkenValue, 0);
            darkenValue = Math.Min(darkenValue, 255);
            YUV yuv = ToYUV(color);
            yuv.Y = Math.Min(yuv.Y - darkenValue, 236);
            return ToColor(yuv);
        }

        /// <summary>
        /// Blend opacity as a 0..255 value; kAlpha turns it into a fraction of about 0.588.
        /// </summary>
        const int kAlphaI = 150;
        const float kAlpha = ((1.0f * kAlphaI) / 255.0f);
        /// <summary>
        /// Returns the opaque color seen when rgb is drawn at kAlpha opacity over kbgColor. A
        /// channel of 255 over a background channel of 0 comes out as 150.
        /// </summary>
        public static Color AlphaBlend(this Color rgb)
        {
            float r = kAlpha * (rgb.R / 255.0f) + (1.0f - kAlpha) * (kbgColor.R / 255.0f);
            float g = kAlpha * (rgb.G / 255.0f) + (1.0f - kAlpha) * (kbgColor.G / 255.0f);
            float b = kAlpha * (rgb.B / 255.0f) + (1.0f - kAlpha) * (kbgColor.B / 255.0f);
            // The cast truncates rather than rounds.
            int R = Math.Min(255, (int)(r * 255.0f));
            int G = Math.Min(255, (int)(g * 255.0f));
            int B = Math.Min(255, (int)(b * 255.0f));
            return Color.FromArgb(255, R, G, B);
        }

        /// <summary>
        /// Darkens first and blends second, so the blend lightens or tints the already darkened
        /// color.
        /// </summary>
        public static Color DarkenAlphaBlend(Color color, int darkenValue)
        {
            return AlphaBlend(Darken(color, darkenValue));
        }

        /// <summary>
        /// The comparison is strict, so eps of 0 returns false even for equal values.
        /// </summary>
        public static bool EqualsEpsilon(double a, double b, double eps)
        {
            double c = (b - a);
            return Math.Abs(c) < eps;
        }

        /// <summary>
        /// Squares are formed in int before the conversion, so each coordinate difference must stay
        /// below about 46,340 to be exact.
        /// </summary>
        public static double Distance(Point a, Point b)
        {
            int dx = (b.X - a.X) * (b.X - a.X);
            int dy = (b.Y - a.Y) * (b.Y - a.Y);
            double d = Math.Sqrt((double)dx + dy);

            return d;
        }

        /// <summary>
        /// Returns 0 for points that Rectangle.Contains accepts, which excludes the Right and
        /// Bottom edges. Otherwise it measures to the nearest edge point: for rect (0,0,10,10) and
        /// p (-3,14), q is (0,10) and the distance is 5.
        /// </summary>
        public static double MinimumDistanceToRect(Rectangle rect, Point p)
        {
            if (rect.Contains(p))
                return 0.0;
            if (p.X < rect.Left)
            {
                Point q = new Point(rect.Left, Clamp(rect.Top, p.Y, rect.Bottom));
                return Distance(q, p);
            }
            if (p.X >= rect.Right)
            {
                Point q = new Point(rect.Right, Clamp(rect.Top, p.Y, rect.Bottom));
                return Distance(q, p);
            }
            // Reached only when X already lies within the rectangle, so the nearest point is
            // straight above or below.
            if (p.Y < rect.Top)
            {
                Point q = new Point(p.X, rect.Top);
                return Distance(q, p);
            }
            {
                Point q = new Point(p.X, rect.Bottom);
                return Distance(q, p);
            }
        }

        /// <summary>
        /// Unlike Rectangle.Contains, all four edges count as inside, including Right and Bottom.
        /// </summary>
        public static bool PointInRect(Point in_Location,
                                       Rectangle in_Rect)
        {
            bool b_ret = false;

            if (in_Location.X >= in_Rect.Left &&
                in_Location.X <= in_Rect.Right &&
                in_Location.Y >= in_Rect.Top &&
                in_Location.Y <= in_Rect.Bottom)
            {
                b_ret = true;
            }

            return b_ret;
        }

        public static bool PointInRect(int in_PointX,
                                       int in_PointY,
                                       float in_RectLeft,
                                       float in_RectTop,
                                       float in_RectWidth,
                                       float in_RectHeight)
        {
            bool b_ret = false;

            if (in_PointX >= in_RectLeft &&
                in_PointX <= in_RectLeft + in_RectWidth &&
                in_PointY >= in_RectTop &&
                in_PointY <= in_RectTop + in_RectHeight)
            {
                b_ret = true;
            }

            return b_ret;
        }

        /// <summary>
        /// Finds where the two infinite lines cross, then checks that the crossing lies on both
        /// segments, with endpoints counting. For a (0,0)-(4,4) and b (0,4)-(4,0), denom is -32,
        /// alpha is 0.5, the crossing is (2,2), and the result is true.
        /// </summary>
        public static bool LineSegmentsIntersect(Point a1,
                                                   Point a2,
                                                   Point b1,
                                                   Point b2)
        {
            float a1x = (float)a1.X;
            float a2x = (float)a2.X;
            float b1x = (float)b1.X;
            float b2x = (float)b2.X;
            float a1y = (float)a1.Y;
            float a2y = (float)a2.Y;
            float b1y = (float)b1.Y;
            float b2y = (float)b2.Y;

            float denom = (((b2y - b1y) * (a2x - a1x))
                           -
                           ((b2x - b1x) * (a2y - a1y)));

            // Parallel lines, including collinear overlapping segments, report no intersection.
            if (denom == 0)
               return false;

            // Position along segment a, where 0 is a1 and 1 is a2.
            float alpha = ((((b2x - b1x) * (a1y - b1y))
                            -
                            ((b2y - b1y) * (a1x - b1x))) / denom);

            float xcoordinate = a1x + alpha * (a2x - a1x);
            float ycoordinate = a1y + alpha * (a2y - a1y);

            // The crossing must fall within both segments' bounding boxes, which stands in for
            // checking the parameter range on each segment.
            if (xcoordinate < Math.Min(a1x, a2x) ||
                xcoordinate > Math.Max(a1x, a2x) ||
                xcoordinate < Math.Min(b1x, b2x) ||
                xcoordinate > Math.Max(b1x, b2x) )
            {
               return false;
            }

            if (ycoordinate < Math.Min(a1y, a2y) ||
                ycoordinate > Math.Max(a1y, a2y) ||
                ycoordinate < Math.Min(b1y, b2y) ||
                ycoordinate > Math.Max(b1y, b2y) )
            {
               return false;
            }

            return true;
        }

        /// <summary>
        /// Ray casting: a horizontal ray runs from the point toward x = int.MaxValue, and an odd
        /// number of crossed edges means inside. Horizontal edges are parallel to the ray and never
        /// count. A ray through a vertex meets both edges sharing it.
        /// </summary>
        public static bool PointInPolygon(Point in_Location,
                                          Point[] in_Polygon)
        {
            // iPointJ and iPointK walk consecutive vertices, and K wraps to 0 so the closing edge
            // from the last vertex to the first is tested. An empty array returns false. Otherwise
            // at least two points are needed, because the first edge reads index 1 before any
            // wrap.
            int iPointJ = 0;
            int iPointK = iPointJ + 1;
            int iNumberOfIntersectionsWithPolygon = 0;

            Point RectanglePointOnLeftSide = new Point(int.MaxValue,
                                                       in_Location.Y);

            for (int i = 0; i < in_Polygon.Length; ++i)
            {
                if (LineSegmentsIntersect(in_Location,
                                          RectanglePointOnLeftSide,
                                          in_Polygon[iPointJ],
                                          in_Polygon[iPointK]) == true)
                {
                    ++iNumberOfIntersectionsWithPolygon;
                }

                ++iPointJ;
                iPointK = iPointJ + 1;
                if (iPointK >= in_Polygon.Length)
                {
                    iPointK = 0;
                }
            }

            if ((iNumberOfIntersectionsWithPolygon % 2) == 0)
            {
                // number of intersections is even so point is outside polygon.
                return false;
            }

            return true;
        }

        /// <summary>
        /// A0 and B0 are top-left corners and A1 and B1 bottom-right. The test is inclusive, so
        /// rectangles that share only an edge count as intersecting, unlike RangesIntersect.
        /// </summary>
        public static bool IntersectRectangles(Point in_A0,
                                               Point in_A1,
                                               Point in_B0,
                                               Point in_B1)
        {

           if ( ( in_A0.X > in_B1.X ) ||
                ( in_B0.X > in_A1.X ) )
           {
              return false;
           }

           if ( ( in_A0.Y > in_B1.Y ) ||
                ( in_B0.Y > in_A1.Y ) )
           {
              return false;
           }

           return true;
        }

        /// <summary>
        /// True when both corners of A lie inside B, edges included, meaning A is contained in B.
        /// </summary>
        public static bool IncludeRectangle(Point in_A0,
                                            Point in_A1,
                                            Point in_B0,
                                            Point in_B1)
        {

            if ((in_A0.X >= in_B0.X) &&
                (in_A0.X <= in_B1.X) &&
                (in_A1.X >= in_B0.X) &&
                (in_A1.X <= in_B1.X) &&

                (in_A0.Y >= in_B0.Y) &&
                (in_A0.Y <= in_B1.Y) &&
                (in_A1.Y >= in_B0.Y) &&
                (in_A1.Y <= in_B1.Y))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Same test on separate coordinates; note all four X values come before the four Y values.
        /// </summary>
        public static bool IntersectRectangles(int in_A0x,
                                               int in_A1x,
                                               int in_B0x,
                                               int in_B1x,

                                               int in_A0y,
                                               int in_A1y,
                                               int in_B0y,
                                               int in_B1y)
        {

           if ( ( in_A0x > in_B1x ) ||
                ( in_B0x > in_A1x ) )
           {
              return false;
           }

           if ( ( in_A0y > in_B1y ) ||
                ( in_B0y > in_A1y ) )
           {
              return false;
           }

           return true;
        }

        public enum EXPORT_FILE_TYPE
        {
            CSV,
            TXT
        }

        /// <summary>
        /// Shows a modal save dialog in the folder given by GT.Utility.GetIGPADocsPath, filtered to
        /// the chosen type. Returns the picked path, or null when the user cancels.
        /// </summary>
        public static string SaveExport(EXPORT_FILE_TYPE type)
        {
            string filename = null;

            SaveFileDialog sfd = new SaveFileDialog();
            if (type == EXPORT_FILE_TYPE.TXT)
            {
                sfd.DefaultExt = ".txt";
                sfd.Filter = "Text files (*.txt)|*.txt";
            }
            else
            {
                sfd.DefaultExt = ".csv";
                sfd.Filter = "CSV files (*.csv)|*.csv";
            }
            sfd.FilterIndex = 0;
            sfd.FileName = "";

            sfd.InitialDirectory = GT.Utility.GetIGPADocsPath();
            if (sfd.ShowDialog() == DialogResult.OK)
                filename = sfd.FileName;
            sfd.Dispose();

            return filename;
        }
        #endregion math
    }

    /// <summary>
    /// Integer span that starts empty, with mLo and mHi holding int.MaxValue and int.MinValue as
    /// sentinels. While empty, Lo and Hi read as 0, so Width is 0.
    /// </summary>
    class Range
    {
        int mLo = int.MaxValue;
        int mHi = int.MinValue;

        public Range()
        {
            Reset();
        }
        /// <summary>
        /// Values are stored as given, with no check that lo is at most hi.
        /// </summary>
        public Range(int lo, int hi)
        {
            Lo = lo;
            Hi = hi;
        }
        /// <summary>
        /// Reads the raw fields, not Lo and Hi, so an empty range takes x as both ends: Add(5)
        /// gives 5..5, where reading Lo would give 0..5.
        /// </summary>
        public void Add(int x)
        {
            Lo = Math.Min(mLo, x);
            Hi = Math.Max(mHi, x);
        }
        public void AddRange(int lo, int hi)
        {
            Lo = Math.Min(mLo, lo);
            Hi = Math.Max(mHi, hi);
        }
        private void Reset()
        {
            Lo = int.MaxValue;
            Hi = int.MinValue;
        }
        public int Lo
        {
            get
            {
                return mLo != int.MaxValue ? mLo : 0;
            }
            set
            {
                mLo = value;
            }
        }
        public int Hi
        {
            get
            {
                return mHi != int.MinValue ? mHi : 0;
            }
            set
            {
                mHi = value;
            }
        }

        /// <summary>
        /// Integer division truncates, so Lo 0 and Hi 5 give a center of 2.
        /// </summary>
        public int Center
        {
            get
            {
                return (this.Hi - this.Lo) / 2 + this.Lo;
            }
        }

        public int Width
        {
            get
            {
                return (this.Hi - this.Lo);
            }
        }

        /// <summary>
        /// Returns the same span as Width.
        /// </summary>
        public int Height
        {
            get
            {
                return (this.Hi - this.Lo);
            }
        }

        /// <summary>
        /// True only while both raw fields hold their sentinels, so any Add clears it.
        /// </summary>
        public Boolean Empty
        {
            get
            {
                return (mLo == int.MaxValue) && (mHi == int.MinValue);
            }
        }

        /// <summary>
        /// Through RangesIntersect, ranges that only touch do not intersect, and an empty range,
        /// with width 0, never does.
        /// </summary>
        public Boolean IntersectsWith(Range that)
        {
            return Helpers.RangesIntersect(this.Lo, this.Width, that.Lo, that.Width);
        }
    }

    /// <summary>
    /// Float version of Range without the explicit constructors. The int sentinels are converted to
    /// float both when stored and when compared, so the empty checks match.
    /// </summary>
    class RangeF
    {
        float mLo = int.MaxValue;
        float mHi = int.MinValue;
        public void Add(float x)
        {
            Lo = Math.Min(mLo, x);
            Hi = Math.Max(mHi, x);
        }
        public void AddRange(float lo, float hi)
        {
            Lo = Math.Min(mLo, lo);
            Hi = Math.Max(mHi, hi);
        }
        public float Lo
        {
            get
            {
                return mLo != int.MaxValue ? mLo : 0;
            }
            set
            {
                mLo = value;
            }
        }
        public float Hi
        {
            get
            {
                return mHi != int.MinValue ? mHi : 0;
            }
            set
            {
                mHi = value;
            }
        }

        public float Center
        {
            get
            {
                return (this.Hi - this.Lo) / 2 + this.Lo;
            }
        }

        public float Width
        {
            get
            {
                return (this.Hi - this.Lo);
            }
        }

        public float Height
        {
            get
            {
                return (this.Hi - this.Lo);
            }
        }

        public Boolean Empty
        {
            get
            {
                return (mLo == int.MaxValue) && (mHi == int.MinValue);
            }
        }

        public Boolean IntersectsWith(RangeF that)
        {
            return Helpers.RangesIntersect(this.Lo, this.Width, that.Lo, that.Width);
        }
    }

    /// <summary>
    /// Double version of Range, using the same int sentinels, which a double holds exactly.
    /// </summary>
    class RangeD
    {
        double mLo = int.MaxValue;
        double mHi = int.MinValue;
        public void Add(double x)
        {
            Lo = Math.Min(mLo, x);
            Hi = Math.Max(mHi, x);
        }
        public void AddRange(double lo, double hi)
        {
            Lo = Math.Min(mLo, lo);
            Hi = Math.Max(mHi, hi);
        }
        public double Lo
        {
            get
            {
                return mLo != int.MaxValue ? mLo : 0;
            }
            set
            {
                mLo = value;
            }
        }
        public double Hi
        {
            get
            {
                return mHi != int.MinValue ? mHi : 0;
            }
            set
            {
                mHi = value;
            }
        }

        public double Center
        {
            get
            {
                return (this.Hi - this.Lo) / 2 + this.Lo;
            }
        }

        public double Width
        {
            get
            {
                return (this.Hi - this.Lo);
            }
        }

        public double Height
        {
            get
            {
                return (this.Hi - this.Lo);
            }
        }

        public Boolean Empty
        {
            get
            {
                return (mLo == int.MaxValue) && (mHi == int.MinValue);
            }
        }

        public Boolean IntersectsWith(RangeD that)
        {
            return Helpers.RangesIntersect(this.Lo, this.Width, that.Lo, that.Width);
        }
    }

    /// <summary>
    /// Tracks the smallest and largest value seen, each with the object that produced it. Ties keep
    /// the earlier object, because comparisons are strict.
    /// </summary>
    class Extents<Value>
    {
        public double Min { get; private set; }
        public double Max { get; private set; }
        public Value MinObject { get; private set; }
        public Value MaxObject { get; private set; }

        public Extents()
        {
            Reset();
        }

        public void Reset()
        {
            // Double.MinValue is the most negative finite double, so the first added value always
            // replaces both bounds.
            Min = Double.MaxValue;
            MinObject = default(Value);
            Max = Double.MinValue;
            MaxObject = default(Value);
        }

        /// <summary>
        /// Counts a value toward both ends; AddMin and AddMax let a caller feed only one end.
        /// </summary>
        public void Add(Value obj, double value)
        {
            AddMin(obj, value);
            AddMax(obj, value);
        }

        public void AddMin(Value obj, double value)
        {
            if (value < Min) { Min = value; MinObject = obj; }
        }

        public void AddMax(Value obj, double value)
        {
            if (value > Max) { Max = value; MaxObject = obj; }
        }
    }

    /// <summary>
    /// Collapses bursts of Trigger calls into a single Triggered raise on the next timer tick,
    /// after which the timer stops until Trigger is called again. Handlers run from the WinForms
    /// timer on the UI thread.
    /// </summary>
    class ThrottledEvent : IDisposable
    {
        /// <summary>
        /// WinForms timer whose Interval is in milliseconds; it rejects values below 1.
        /// </summary>
        Timer mTimer = new Timer();
        /// <summary>
        /// Time of the most recent raise, set in DoTrigger.
        /// </summary>
        DateTime mLastUpdate;

        public ThrottledEvent(int minInterval)
        {
            mTimer.Tick += new System.EventHandler(Timer_Tick);
            mTimer.Interval = minInterval;

            mLastUpdate = DateTime.MinValue;
        }

        /// <summary>
        /// Implemented explicitly, so disposal needs a cast to IDisposable or a using block.
        /// </summary>
        void IDisposable.Dispose()
        {
            mTimer.Dispose();
        }

        public event VoidDelegate Triggered;

        public void Trigger()
        {
            mTimer.Start();
        }

        /// <summary>
        /// Stop runs after the handlers, so a Trigger call made from inside a handler is cancelled
        /// by that Stop and raises nothing.
        /// </summary>
        private void Timer_Tick(object sender, EventArgs e)
        {
            DoTrigger();
            mTimer.Stop();
        }

        private void DoTrigger()
        {
            mLastUpdate = DateTime.Now;
            if(Triggered != null)
                Triggered();
        }
    }
}
