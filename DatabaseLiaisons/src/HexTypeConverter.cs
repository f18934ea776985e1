/*
 * Converts between strings and uint for property editing. Text starting with "0x" is parsed as
 * hexadecimal and any other text as a decimal integer; text that fails to parse yields 0. Output
 * is always written as "0x" followed by uppercase hex digits. ByteHexTypeConverter reuses the same
 * parsing and narrows the result to a byte.
 */
using System.ComponentModel;
using System.Windows.Forms.Design;
using System;
using System.Windows.Forms;
using System.Globalization;

namespace Database.Liaisons
{
    public class HexTypeConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
            {
                return true;
            }
            return base.CanConvertFrom(context, sourceType);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                return true;
            }
            return base.CanConvertTo(context, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value.GetType() == typeof(string))
            {
                // if the value begins with the Hexadecimal specifier, remove it
                string text = (string) value;
                NumberStyles ns = System.Globalization.NumberStyles.Integer;
                int pos = 0;

                // The prefix match ignores case, so "0X1F" is also read as hex.
                if (text.StartsWith("0x", true, culture))
                {
                    // AllowHexSpecifier accepts only the hex digits, so the two-character prefix
                    // is skipped: "0x1F" parses "1F" as 31. Without the prefix, Integer style
                    // reads "42" as 42.
                    ns = System.Globalization.NumberStyles.AllowHexSpecifier;
                    pos = 2;
                }
                uint num = 0;
                // Any parse failure leaves num at 0, so "abc", "-1" (which overflows uint) and a
                // bare "0x" all yield 0 instead of throwing.
                try
                {
                    num = uint.Parse(text.Substring(pos), ns);
                }
                catch
                {
                }
                return num;
            }
            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                // Uses uppercase hex with a lowercase prefix and no padding, so 255 becomes
                // "0xFF".
                System.String sz_New = System.String.Format("0x{0:X}", value);

                return sz_New;
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }

    public class ByteHexTypeConverter : HexTypeConverter
    {
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // The cast to byte in the default unchecked context keeps only the low 8 bits, so
            // "0x1FF" gives 255.
            uint num = (uint)base.ConvertFrom(context, culture, value);
            return (byte)num;
        }
    }
}
