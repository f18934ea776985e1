/*
 * Exposes a D3D9 color value as four named float properties, and the ExpandableObjectConverter
 * lets a property grid show them as expandable child entries.
 */
using System;
using System.ComponentModel;
using static DX9PayloadLoader;


namespace Database.Liaisons.DX9.Structures
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class DisplayableD3DCOLORVALUE : D3DCOLORVALUE
    {
        public DisplayableD3DCOLORVALUE()
        {
        }

		/// <summary>
		/// Copies the four channels, so later edits to this object leave the source value
		/// unchanged.
		/// </summary>
		public DisplayableD3DCOLORVALUE(D3DCOLORVALUE d3dcolorvalue)
		{
			a = d3dcolorvalue.a;
			r = d3dcolorvalue.r;
			g = d3dcolorvalue.g;
			b = d3dcolorvalue.b;
		}

		public float Red
		{
			get { return r; }
			set { r = value; }
		}

		public float Green
		{
			get { return g; }
			set { g = value; }
		}

		public float Blue
		{
			get { return b; }
			set { b = value; }
		}

		public float Alpha
		{
			get { return a; }
			set { a = value; }
		}

        public override bool Equals(object obj)
        {
            // Only values of this type can be equal; every channel is then compared with exact
            // float equality.
            DisplayableD3DCOLORVALUE convertedColor = obj as DisplayableD3DCOLORVALUE;
            return (convertedColor != null && a == convertedColor.a && r == convertedColor.r && g == convertedColor.g && b == convertedColor.b);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// The localized format string receives red, green, blue and alpha, in that order, as
        /// arguments 0 to 3.
        /// </summary>
        public override string ToString()
        {
            return String.Format(
                LocalizationStrings.D3dColor_RgbFormatString,
                r, g, b, a);
        }
    }
}
