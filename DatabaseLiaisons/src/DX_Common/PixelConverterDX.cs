/*
 * Decodes a raw buffer of texture pixels into PixelColor entries. Each entry holds numeric channel
 * values, a System.Drawing.Color for display and a text description. A converter is built either
 * from an explicit PixelFormat with sRGB and fill options, or from a DXGI format that
 * ConvertPixelFormat maps onto a PixelFormat layout once, at construction. Convert works out the
 * per-pixel stride from the buffer length and then switches on the layout: many cases decode
 * inline, while byte-aligned integer layouts go to DoConversionWork. Helpers handle the gamma
 * curve, clamping to a byte, and widening 16-, 11- and 10-bit floats to float.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Database.Liaisons.DXGI;

namespace Database.Liaisons.DX_Common 
{
   /// <summary>
   /// Holds the layout in the inherited m_format and two options set by the constructors; Convert
   /// and its helpers only read these fields, so repeated Convert calls on one instance do not
   /// influence each other.
   /// </summary>
   public class PixelConverterDX : PixelConverter
    {
       /// <summary>
       /// When true, FixGamma applies its curve, but only the A8R8G8B8, X8R8G8B8 and A8B8G8R8 cases
       /// in Convert call FixGamma, so every other layout ignores this flag.
       /// </summary>
       private bool m_sRGB;
       /// <summary>
       /// Always 0 or 255 after construction, because both constructors assign one of those two
       /// values and nothing else writes it.
       /// </summary>
       private int m_fillColor;

       /// <summary>
       /// The format is stored as given. A value with no case in Convert's switch leaves each
       /// output entry as a freshly constructed PixelColor.
       /// </summary>
       public PixelConverterDX(PixelFormat format, bool sRGB, bool bFillUndefinedChannelWith255)
       {
           m_format = format;
           m_sRGB = sRGB;
           // The fill applies only to channels the format does not have, and only to the display
           // colour.
           m_fillColor = bFillUndefinedChannelWith255 ? 255 : 0;
       }

       /// <summary>
       /// The DXGI value is translated once here, so Convert's per-pixel switch only ever sees a
       /// PixelFormat.
       /// </summary>
       public PixelConverterDX(DXGIPayloadLoader.DXGI_FORMAT format)
       {
           // No sRGB curve and a fill of 0 apply here even for the _SRGB formats. Unlisted formats
           // become UNKNOWN, which Convert leaves as default PixelColor objects.
           m_format = ConvertPixelFormat(format);
           m_sRGB = false;
           m_fillColor = 0;
       }

       /// <summary>
       /// The DXGI name and the returned PixelFormat name need not list channels in the same order.
       /// What matters is the byte or bit order that Convert's case for the returned layout
       /// actually reads. Several DXGI values share one PixelFormat, as with UNORM and _SRGB, UNORM
       /// and UINT, and A and X variants.
       /// </summary>
       private static PixelFormat ConvertPixelFormat(DXGIPayloadLoader.DXGI_FORMAT format)
       {
           switch (format)
           {
               case DXGIPayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R8G8B8A8_UNORM:
               case DXGIPayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R8G8B8A8_UNORM_SRGB:
                   // R8G8B8A8 stores R in the first byte, which is the byte order Convert reads
                   // for A8B8G8R8.
                   return PixelFormat.A8B8G8R8;
               // Convert sends A8R8G8B8SNORM to DoConversionWork, which reads the first byte as R,
               // then G, B and A. That matches the R-first memory order of this DXGI format
               // despite the A8R8G8B8 name.
               case DXGIPayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R8G8B8A8_SNORM:
                   return PixelFormat.A8R8G8B8SNORM;
               // Convert's R5G6B5 case takes blue from the low five bits of the little-endian
               // 16-bit word and red from the top five, which is the B5G6R5 packing.
               case DXGIPayloadLoader.DXGI_FORMAT.DXGI_FORMAT_B5G6R5_UNORM:
                   return PixelFormat.R5G6B5;
               // In the A1R5G5B5 case blue is the low five bits and alpha the single top bit of
               // the 16-bit word.
               case DXGIPayloadLoader.DXGI_FORMAT.DXGI_FORMAT_B5G5R5A1_UNORM:
                   return PixelFormat.A1R5G5B5;
               // The A4R4G4B4 case reads blue from the low nibble and alpha from the top nibble.
               case DXGIPayloadLoader.DXGI_FORMAT.DXGI_FORMAT_B4G4R4A4_UNORM:
                   return PixelFormat.A4R4G4B4;
               case DXGIPayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R8G8B8A8_UINT:
                   // The UINT form stores R in the first byte as well, so it uses the same byte
                   // order as the UNORM entries above.
                   return PixelFormat.A8B8G8R8;
               // Like the SNORM entry, this layout goes through DoConversionWork reading R first,
               // as signed bytes without normalization, so channels hold -128..127.
               case DXGIPayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R8G8B8A8_SINT:
                   return PixelFormat.A8R8G8B8S;
               case DXGIPayloadLoader.DXGI_FORMAT.DXGI_FORMAT_B8G8R8A8_UNORM:
               case DXGIPayloadLoader.DXGI_FORMAT.DXGI_FORMAT_B8G8R8X8_UNORM:
               case DXGIPayloadLoader.DXGI_FORMAT.DXGI_FORMAT_B8G8R8A8_UNORM_SRGB:
               case DXGIPayloadLoader.DXGI_FORMAT.DXGI_FORMAT_B8G8R8X8_UNORM_SRGB:
                   // X variants share this path, so the padding byte is shown as alpha.
                   return PixelFormat.A8R8G8B8;
               // The A2B10G10R10 case reads red from the low ten bits of the 32-bit word and alpha
               // from the top two. Channels keep the raw integers.
               case DXGIPayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R10G10B10A2_UINT:
                   return PixelFormat.A2B10G10R10;
               // The UNORM variant uses the same bit positions but scales channels to 0..1 and
               // keeps alpha in the display colour.
               case DXGIPayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R10G10B10A2_UNORM:
                   return PixelFormat.A2B10G10R10UNORM;
               // Red is in the low 11 bits and blue in the top 10, which is what the B10G11R11F
               // case unpacks.
               case DXGIPayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R11G11B10_FLOAT:
                   return PixelFormat.B10G11R11F;
               // For all the 16-bit four-channel layouts below, red is the first two bytes of the
               // pixel and alpha the last two.
               case DXGIPayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R16G16B16A16_UINT:
                   return PixelFormat.A16B16G16R16;
               case DXGIPayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R16G16B16A16_SINT:
                   return PixelFormat.A16B16G16R16S;
               // Half-float channels are decoded inline in Convert rather than by
               // DoConversionWork, which handles only integers.
               case DXGIPayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R16G16B16A16_FLOAT:
                   return PixelFormat.A16B16G16R16F;
               case DXGIPayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R16G16B16A16_UNORM:
                   return PixelFormat.A16B16G16R16UNORM;
               case DXGIPayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R16G16B16A16_SNORM:
                   return PixelFormat.A16B16G16R16SNORM;
               // Single 32-bit channel: the UINT, SINT and FLOAT forms each get their own layout,
               // because Convert reads them with different BitConverter calls.
               case DXGIPayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R32_UINT:
                   return PixelFormat.R32;
               case DXGIPayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R32_SINT:
                   return PixelFormat.R32S;
               case DXGIPayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R32_FLOAT:
                   return PixelFormat.R32F;
               case DXGIPayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R32G32_UINT:
                   return PixelFormat.R32G32;
               case DXGIPayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R32G32_SINT:
                   return PixelFormat.R32G32S;
               case DXGIPayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R32G32_FLOAT:
                   return PixelFormat.R32G32F;
               case DXGIPayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R16G16_UINT:
                   return PixelFormat.R16G16;
               case DXGIPayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R16G16_SINT:
                   return PixelFormat.R16G16S;
               case DXGIPayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R16G16_UNORM:
                   return PixelFormat.R16G16UNORM;
               case DXGIPayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R16G16_SNORM:
                   return PixelFormat.R16G16SNORM;
               case DXGIPayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R16G16_FLOAT:
                   return PixelFormat.R16G16F;
               // Half-float single channel, decoded by ConvertFloat16To32 from the first two bytes
               // of the pixel.
               case DXGIPayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R16_FLOAT:
                   return PixelFormat.R16F;
               case DXGIPayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R16_UINT:
                   return PixelFormat.R16;
               case DXGIPayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R16_SINT:
                   return PixelFormat.R16S;
               case DXGIPayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R16_UNORM:
                   return PixelFormat.R16UNORM;
               case DXGIPayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R16_SNORM:
                   return PixelFormat.R16SNORM;
               case DXGIPayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R8_UINT:
                   return PixelFormat.R8;
               case DXGIPayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R8_SINT:
                   return PixelFormat.R8S;
               case DXGIPayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R8_UNORM:
                   return PixelFormat.R8UNORM;
               case DXGIPayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R8_SNORM:
                   return PixelFormat.R8SNORM;
               // Four 32-bit channels, 16 bytes per pixel, red first.
               case DXGIPayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R32G32B32A32_UINT:
                   return PixelFormat.A32B32G32R32;
               case DXGIPayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R32G32B32A32_SINT:
                   return PixelFormat.A32B32G32R32S;
               case DXGIPayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R32G32B32A32_FLOAT:
                   return PixelFormat.A32B32G32R32F;
               // Only the float three-channel 32-bit form is mapped here. The integer R32G32B32
               // layouts are reached only through the first constructor.
               case DXGIPayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R32G32B32_FLOAT:
                   return PixelFormat.R32G32B32F;
               // Any other value yields UNKNOWN, for which SizeInBytes returns 0 and Convert sets
               // no fields on the pixels.
               default:
                   return PixelFormat.UNKNOWN;
           }
       }

       /// <summary>
       /// The only sRGB formats listed are the 8-bit RGBA and BGRA ones.
       /// </summary>
       private static bool IsSRGBFormat(DXGIPayloadLoader.DXGI_FORMAT format)
       {
           // True only for the three _SRGB names listed; every other value falls through to false.
           switch (format)
           {
               case DXGIPayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R8G8B8A8_UNORM_SRGB:
               case DXGIPayloadLoader.DXGI_FORMAT.DXGI_FORMAT_B8G8R8A8_UNORM_SRGB:
               case DXGIPayloadLoader.DXGI_FORMAT.DXGI_FORMAT_B8G8R8X8_UNORM_SRGB:
                   return true;
           }
           return false;
       }

       /// <summary>
       /// Bytes per pixel for each layout; UNKNOWN and unlisted layouts return 0.
       /// </summary>
       public override uint SizeInBytes()
       {
           // Each size is the sum of the channel widths, rounded to whole bytes. Example:
           // A2B10G10R10 is 2+10+10+10 = 32 bits, so 4 bytes, and B10G11R11F is also 32 bits.
           switch (m_format)
           {
               case PixelFormat.A32B32G32R32:
               case PixelFormat.A32B32G32R32S:
               case PixelFormat.A32B32G32R32F:
                   {
                       // Four 32-bit channels.
                       return 16u;
                   }
               case PixelFormat.R32G32B32:
               case PixelFormat.R32G32B32S:
               case PixelFormat.R32G32B32F:
                   {
                       // Three 32-bit channels with no alpha.
                       return 12u;
                   }
               case PixelFormat.A16B16G16R16:
               case PixelFormat.A16B16G16R16S:
               case PixelFormat.A16B16G16R16F:
               case PixelFormat.A16B16G16R16SNORM:
               case PixelFormat.A16B16G16R16UNORM:
               case PixelFormat.R32G32:
               case PixelFormat.R32G32S:
               case PixelFormat.R32G32F:
                   {
                       // Either four 16-bit channels or two 32-bit channels, both 64 bits.
                       return 8u;
                   }
               case PixelFormat.R16G16B16:
               case PixelFormat.R16G16B16S:
                   {
                       // Three 16-bit channels.
                       return 6u;
                   }
               case PixelFormat.A8R8G8B8:
               case PixelFormat.A8R8G8B8S:
               case PixelFormat.A8R8G8B8UNORM:
               case PixelFormat.A8R8G8B8SNORM:
               case PixelFormat.X8R8G8B8:
               case PixelFormat.A8B8G8R8:
               case PixelFormat.A2B10G10R10:
               case PixelFormat.A2B10G10R10UNORM:
               case PixelFormat.B10G11R11F:
               case PixelFormat.R16G16:
               case PixelFormat.R16G16S:
               case PixelFormat.R16G16UNORM:
               case PixelFormat.R16G16SNORM:
               case PixelFormat.R16G16F:
               case PixelFormat.R32:
               case PixelFormat.R32S:
               case PixelFormat.R32F:
                   {
                       // Four 8-bit channels, a packed 32-bit word, two 16-bit channels or one
                       // 32-bit channel.
                       return 4u;
                   }
               case PixelFormat.R8G8B8:
               case PixelFormat.R8G8B8S:
                   {
                       // Three bytes with no alpha, so pixels are not 4-byte aligned.
                       return 3u;
                   }
               case PixelFormat.R5G6B5:
               case PixelFormat.X1R5G5B5:
               case PixelFormat.A1R5G5B5:
               case PixelFormat.A4R4G4B4:
               case PixelFormat.R16:
               case PixelFormat.R16S:
               case PixelFormat.R16UNORM:
               case PixelFormat.R16SNORM:
               case PixelFormat.R16F:
               case PixelFormat.R8G8:
               case PixelFormat.R8G8S:
               case PixelFormat.R8G8UNORM:
               case PixelFormat.R8G8SNORM:
                   {
                       // Packed 16-bit words, single 16-bit channels and two 8-bit channels.
                       return 2u;
                   }
               case PixelFormat.R8:
               case PixelFormat.R8S:
               case PixelFormat.R8UNORM:
               case PixelFormat.R8SNORM:
                   {
                       // One byte per pixel.
                       return 1u;
                   }
           }
           return 0u;
       }

       /// Convert pixel data into textual data and PixelColors
       public override PixelColor[] Convert(List<byte> rawData, int pixelCount)
       {
           // Returns an array with one entry per pixel. With zero pixels it returns the empty
           // array at once, so the division below never runs with a zero divisor.
           var pixels = new PixelColor[pixelCount];
           // An empty result still goes back to the caller as a zero-length array rather than
           // null.
           if (pixelCount == 0)
               return pixels;

           // The list is copied to an array once so the BitConverter calls below can index it
           // directly.
           byte[] rawBits = rawData.ToArray();
           // The stride comes from the buffer length, not from SizeInBytes. Extra bytes per pixel,
           // such as row padding spread evenly, get skipped, and integer division drops any
           // trailing remainder.
           int bpp = rawData.Count / pixelCount;

           // Each pixel starts at i*bpp. Example: 12 bytes for 3 pixels gives bpp 4 and offsets 0,
           // 4 and 8. If bpp is smaller than the layout needs, a pixel's reads spill into the next
           // pixel's bytes, and reads on the last pixel can run past the array, which makes the
           // indexer or BitConverter throw.
           for (var i = 0; i < pixelCount; i++)
           {
               int offset = i * bpp;

               // The entry is stored before the switch, so a layout with no case still leaves a
               // constructed PixelColor in the array.
               var pixel = new PixelColor();
               pixels[i] = pixel;

               // Each case fills channels (in R, G, B, A order), color and description for one
               // pixel. Cases differ in whether channels hold raw integers, normalized values or
               // floats.
               switch (m_format)
               {
                   // In memory the bytes are B, G, R, A, which is the little-endian order of a
                   // 32-bit word with alpha in the top byte. For X8R8G8B8 the fourth byte is still
                   // read and shown as alpha.
                   case PixelFormat.A8R8G8B8:
                   case PixelFormat.X8R8G8B8:
                       {
                           int b = rawBits[offset + 0];
                           int g = rawBits[offset + 1];
                           int r = rawBits[offset + 2];
                           int a = rawBits[offset + 3];

                           pixel.channels[0] = r;
                           pixel.channels[1] = g;
                           pixel.channels[2] = b;
                           pixel.channels[3] = a;

                           // Gamma is applied after the raw values are stored in channels, so
                           // channels keep the stored bytes while the colour and description use
                           // the adjusted ones.
                           FixGamma(ref a, ref r, ref g, ref b);
                           // The display colour ignores alpha for these layouts and is always
                           // opaque.
                           pixel.color = Color.FromArgb(255, r, g, b);
                           pixel.description = string.Format("A={0:X2} R={1:X2} G={2:X2} B={3:X2}", a, r, g, b);
                           break;
                       }
                   // Signed bytes without normalization: channels hold -128..127, and
                   // DoConversionWork shows negative values as 0 in the colour. Unlike the inline
                   // 8-bit cases, alpha is used in the display colour.
                   case PixelFormat.A8R8G8B8S:
                       {
                           DoConversionWork(ref pixel, rawBits, offset, 8, 8, 8, 8, true, false);
                           break;
                       }

                   // Channels become byte/255, so 255 gives 1.0. The display colour takes each
                   // byte unchanged, because the top-byte shift is 0 for 8-bit channels.
                   case PixelFormat.A8R8G8B8UNORM:
                       {
                           DoConversionWork(ref pixel, rawBits, offset, 8, 8, 8, 8, false, true);
                           break;
                       }

                   // Signed normalized bytes: 127 gives 1.0 in channels and 254 in the colour,
                   // while negatives show as 0.
                   case PixelFormat.A8R8G8B8SNORM:
                       {
                           DoConversionWork(ref pixel, rawBits, offset, 8, 8, 8, 8, true, true);
                           break;
                       }

                   // Same handling as the case above, except the first byte is red and the third
                   // is blue.
                   case PixelFormat.A8B8G8R8:
                       {
                           int r = rawBits[offset + 0];
                           int g = rawBits[offset + 1];
                           int b = rawBits[offset + 2];
                           int a = rawBits[offset + 3];

                           pixel.channels[0] = r;
                           pixel.channels[1] = g;
                           pixel.channels[2] = b;
                           pixel.channels[3] = a;

                           FixGamma(ref a, ref r, ref g, ref b);
                           pixel.color = Color.FromArgb(255, r, g, b);
                           pixel.description = string.Format("A={0:X2} R={1:X2} G={2:X2} B={3:X2}", a, r, g, b);
                           break;
                       }

                   case PixelFormat.R5G6B5:
                       {
                           // The 16-bit word is read little-endian, so the second byte holds the
                           // red bits.
                           ushort p = BitConverter.ToUInt16(rawBits, offset);
                           int b = p & 0x1f;
                           int g = (p >> 5) & 0x3f;
                           int r = (p >> 11) & 0x1f;

                           pixel.channels[0] = r;
                           pixel.channels[1] = g;
                           pixel.channels[2] = b;
                           // Alpha is 1.0 here, but the integer formats in this switch store raw
                           // channel values, so ranges differ between cases.
                           pixel.channels[3] = 1.0f;

                           // 5-bit values are widened by a shift, so 31 shows as 248, not 255; the
                           // 6-bit green ends at 252.
                           pixel.color = Color.FromArgb(255, r << 3, g << 2, b << 3);
                           pixel.description = string.Format("R={0:X2} G={1:X2} B={2:X2}", r, g, b);
                           break;
                       }

                   // Both names share this decode, so for X1R5G5B5 the top bit still comes out as
                   // alpha. Example: 0xFFFF gives a=1 and r=g=b=31, which shows as 248 in each
                   // colour component.
                   case PixelFormat.X1R5G5B5:
                   case PixelFormat.A1R5G5B5:
                       {
                           ushort p = BitConverter.ToUInt16(rawBits, offset);
                           int b = p & 0x1f;
                           int g = (p >> 5) & 0x1f;
                           int r = (p >> 10) & 0x1f;
                           int a = (p >> 15) & 0x01;

                           pixel.channels[0] = r;
                           pixel.channels[1] = g;
                           pixel.channels[2] = b;
                           pixel.channels[3] = a;


                           pixel.color = Color.FromArgb(255, r << 3, g << 3, b << 3);
                           pixel.description = string.Format("A={0} R={1:X2} G={2:X2} B={3:X2}", a, r, g, b);
                           break;
                       }

                   // Each 4-bit value is widened by a shift of 4, so 15 shows as 240. Channels and
                   // description keep the raw 0..15 values, and the display colour ignores alpha.
                   case PixelFormat.A4R4G4B4:
                       {
                           ushort p = BitConverter.ToUInt16(rawBits, offset);
                           int b = p & 0x0f;
                           int g = (p >> 4) & 0x0f;
                           int r = (p >> 8) & 0x0f;
                           int a = (p >> 12) & 0x0f;

                           pixel.channels[0] = r;
                           pixel.channels[1] = g;
                           pixel.channels[2] = b;
                           pixel.channels[3] = a;


                           pixel.color = Color.FromArgb(255, r << 4, g << 4, b << 4);
                           pixel.description = string.Format("A={0} R={1:X2} G={2:X2} B={3:X2}", a, r, g, b);
                           break;
                       }

                   // Channels hold the raw integers, 0..1023 for colour and 0..3 for alpha, and
                   // alpha is left out of the display colour.
                   case PixelFormat.A2B10G10R10:
                       {
                           uint p = BitConverter.ToUInt32(rawBits, offset);
                           int r = (int)(p & 0x3ff);
                           int g = (int)((p >> 10) & 0x3ff);
                           int b = (int)((p >> 20) & 0x3ff);
                           int a = (int)((p >> 30) & 0x03);

                           pixel.channels[0] = r;
                           pixel.channels[1] = g;
                           pixel.channels[2] = b;
                           pixel.channels[3] = a;
                           // Drops the two low bits of each 10-bit value to fit a byte, so 1023
                           // becomes 255.
                           pixel.color = Color.FromArgb(255, r >> 2, g >> 2, b >> 2);
                           pixel.description = string.Format("A={0} R={1:X2} G={2:X2} B={3:X2}", a, r, g, b);
                           break;
                       }

                   case PixelFormat.A2B10G10R10UNORM:
                       {
                           uint p = BitConverter.ToUInt32(rawBits, offset);
                           ushort r = (ushort)(p & 0x3ff);
                           ushort g = (ushort)((p >> 10) & 0x3ff);
                           ushort b = (ushort)((p >> 20) & 0x3ff);
                           ushort a = (ushort)((p >> 30) & 0x03);

                           // Same narrowing from 10 to 8 bits. The stored channel is divided by
                           // 1023, so 1023 becomes 1.0.
                           int colorR = r >> (10 - 8); // r = 10bit with 2bit decimals, colorR = 8bit
                           int colorG = g >> (10 - 8); // r = 10bit with 2bit decimals, colorG = 8bit
                           int colorB = b >> (10 - 8); // r = 10bit with 2bit decimals, colorB = 8bit
                           // A 2-bit alpha of 3 shifted by 6 gives 192, so a fully opaque pixel
                           // shows with alpha 192.
                           int colorA = a << (8 - 2); // a = 2bit channel

                           // Divides by 1023, so 512 gives about 0.5005.
                           pixel.channels[0] = (float)r * (1.0f / ((1 << 10) - 1));
                           pixel.channels[1] = (float)g * (1.0f / ((1 << 10) - 1));
                           pixel.channels[2] = (float)b * (1.0f / ((1 << 10) - 1));
                           // The 2-bit alpha maps to 0, 0.333, 0.667 or 1.0.
                           pixel.channels[3] = a / 3.0f;

                           pixel.color = Color.FromArgb(colorA, colorR, colorG, colorB);
                           // The description prints the raw integers in decimal, not hex as in the
                           // other packed cases.
                           pixel.description = string.Format("R={0} G={1} B={2} A={3}", r, g, b, a);
                           break;
                       }

                   case PixelFormat.B10G11R11F:
                       {
                           // Bit layout from the low end is R 11 bits, G 11 bits, B 10 bits. The
                           // top field fits in 10 bits, so the sign in the int does not reach b.
                           int p = BitConverter.ToInt32(rawBits, offset);
                           int r = p & 0x7ff;
                           int g = (p >> 11) & 0x7ff;
                           int b = (p >> 22) & 0x3ff;

                           // Red and green are unsigned 11-bit floats and blue an unsigned 10-bit
                           // float. None of them has a sign bit.
                           float floatR = ConvertFloat11To32(r);
                           float floatG = ConvertFloat11To32(g);
                           float floatB = ConvertFloat10To32(b);

                           pixel.channels[0] = floatR;
                           pixel.channels[1] = floatG;
                           pixel.channels[2] = floatB;
                           // The layout has no alpha field, so channel 3 is set to opaque.
                           pixel.channels[3] = 1.0f;

                           // Floats are scaled as 0..1 to a byte, then clamped. Values above 1
                           // show as 255, and the cast truncates toward zero.
                           int colorR = ClampToByte((int)(floatR * 255));
                           int colorG = ClampToByte((int)(floatG * 255));
                           int colorB = ClampToByte((int)(floatB * 255));

                           pixel.color = Color.FromArgb(255, colorR, colorG, colorB);
                           pixel.description = string.Format("R={0:0.00} G={1:0.00} B={2:0.00}", floatR, floatG, floatB);
                           break;
                       }
                   // Channels keep raw 0..65535 values. DoConversionWork clamps them rather than
                   // scaling, so any value above 255 shows as full intensity, alpha included.
                   case PixelFormat.A16B16G16R16:
                       {
                           DoConversionWork(ref pixel, rawBits, offset, 16, 16, 16, 16, false, false);
                           break;
                       }
                   // Signed 16-bit values: negatives show as 0 in the colour, including a negative
                   // alpha, which makes the pixel transparent.
                   case PixelFormat.A16B16G16R16S:
                       {
                           DoConversionWork(ref pixel, rawBits, offset, 16, 16, 16, 16, true, false);
                           break;
                       }
                   // Four half floats at byte offsets 0, 2, 4 and 6. Alpha is kept in channels and
                   // description, but the display colour is always opaque.
                   case PixelFormat.A16B16G16R16F:
                       {
                           float dblR = ConvertFloat16To32(rawBits, offset + 0);
                           float dblG = ConvertFloat16To32(rawBits, offset + 2);
                           float dblB = ConvertFloat16To32(rawBits, offset + 4);
                           float dblA = ConvertFloat16To32(rawBits, offset + 6);

                           pixel.channels[0] = dblR;
                           pixel.channels[1] = dblG;
                           pixel.channels[2] = dblB;
                           pixel.channels[3] = dblA;

                           int colorR = ClampToByte((int)(dblR * 255));
                           int colorG = ClampToByte((int)(dblG * 255));
                           int colorB = ClampToByte((int)(dblB * 255));

                           pixel.color = Color.FromArgb(255, colorR, colorG, colorB);
                           pixel.description = string.Format("A={0:0.00} R={1:0.00} G={2:0.00} B={3:0.00}", dblA, dblR, dblG, dblB);
                           break;
                       }
                   // Unlike the float case above, the display colour here uses the stored alpha.
                   case PixelFormat.A16B16G16R16UNORM:
                       {
                           ushort r = BitConverter.ToUInt16(rawBits, offset + 0);
                           ushort g = BitConverter.ToUInt16(rawBits, offset + 2);
                           ushort b = BitConverter.ToUInt16(rawBits, offset + 4);
                           ushort a = BitConverter.ToUInt16(rawBits, offset + 6);

                           // Keeps the high byte of each 16-bit channel.
                           int colorR = r >> 8;
                           int colorG = g >> 8;
                           int colorB = b >> 8;
                           int colorA = a >> 8;

                           // Divides by 65535, so 65535 gives 1.0 and 32768 gives about 0.50001.
                           pixel.channels[0] = (float)r * (1.0f / ((1 << 16) - 1));
                           pixel.channels[1] = (float)g * (1.0f / ((1 << 16) - 1));
                           pixel.channels[2] = (float)b * (1.0f / ((1 << 16) - 1));
                           pixel.channels[3] = (float)a * (1.0f / ((1 << 16) - 1));

                           pixel.color = Color.FromArgb(colorA, colorR, colorG, colorB);
                           pixel.description = string.Format("R={0} G={1} B={2} A={3}", r, g, b, a);
                           break;
                       }
                   case PixelFormat.A16B16G16R16SNORM:
                       {
                           short r = BitConverter.ToInt16(rawBits, offset + 0);
                           short g = BitConverter.ToInt16(rawBits, offset + 2);
                           short b = BitConverter.ToInt16(rawBits, offset + 4);
                           short a = BitConverter.ToInt16(rawBits, offset + 6);

                           // An arithmetic shift keeps the sign, so negative values clamp to 0 and
                           // 32767 gives 127.
                           int colorR = ClampToByte(r >> 8);
                           int colorG = ClampToByte(g >> 8);
                           int colorB = ClampToByte(b >> 8);
                           int colorA = ClampToByte(a >> 8);

                           // Divides by 32768, so the most negative value gives exactly -1.0 and
                           // 32767 gives just under 1.0.
                           pixel.channels[0] = (float)r * (1.0f / (1 << 15));
                           pixel.channels[1] = (float)g * (1.0f / (1 << 15));
                           pixel.channels[2] = (float)b * (1.0f / (1 << 15));
                           pixel.channels[3] = (float)a * (1.0f / (1 << 15));

                           pixel.color = Color.FromArgb(colorA, colorR, colorG, colorB);
                           pixel.description = string.Format("R={0} G={1} B={2} A={3}", r, g, b, a);
                           break;
                       }

                   // Channels keep the raw byte, 0..255. The missing green and blue are 0 in
                   // channels and the fill value in the display colour.
                   case PixelFormat.R8:
                       {
                           int r = rawBits[offset];

                           pixel.channels[0] = r;
                           pixel.channels[1] = 0.0f;
                           pixel.channels[2] = 0.0f;
                           pixel.channels[3] = 1.0f;

                           pixel.color = Color.FromArgb(255, r, m_fillColor, m_fillColor);
                           pixel.description = string.Format("R={0}", r);
                           break;
                       }

                   // With bit counts 8,0,0,0, DoConversionWork reads one signed byte, sets alpha
                   // to 1.0/255 and uses the fill value for green and blue.
                   case PixelFormat.R8S:
                       {
                           DoConversionWork(ref pixel, rawBits, offset, 8, 0, 0, 0, true, false);
                           break;
                       }

                   // One byte normalized to 0..1. The colour keeps the byte unchanged.
                   case PixelFormat.R8UNORM:
                       {
                           DoConversionWork(ref pixel, rawBits, offset, 8, 0, 0, 0, false, true);
                           break;
                       }

                   // One signed byte normalized by 127. A negative value shows as 0 red.
                   case PixelFormat.R8SNORM:
                       {
                           DoConversionWork(ref pixel, rawBits, offset, 8, 0, 0, 0, true, true);
                           break;
                       }

                   case PixelFormat.R16:
                       {
                           ushort r = BitConverter.ToUInt16(rawBits, offset + 0);

                           // Not scaled: any raw value above 255 shows as full red.
                           int colorR = ClampToByte(r);

                           pixel.channels[0] = r;
                           pixel.channels[1] = 0.0f;
                           pixel.channels[2] = 0.0f;
                           pixel.channels[3] = 1.0f;

                           pixel.color = Color.FromArgb(255, colorR, m_fillColor, m_fillColor);
                           pixel.description = string.Format("R={0}", r);
                           break;
                       }

                   case PixelFormat.R16S:
                       {
                           // Signed 16-bit red: the value is clamped rather than scaled, so 300
                           // shows as 255 and -5 as 0.
                           DoConversionWork(ref pixel, rawBits, offset, 16, 0, 0, 0, true, false);
                           break;
                       }

                   case PixelFormat.R16UNORM:
                       {
                           // Normalized 16-bit red: channels get value/65535 and the colour keeps
                           // the high byte.
                           DoConversionWork(ref pixel, rawBits, offset, 16, 0, 0, 0, false, true);
                           break;
                       }

                   case PixelFormat.R16SNORM:
                       {
                           // Signed normalized 16-bit red: channels get value/32767, and the
                           // colour doubles the value before taking the high byte, so 32767 shows
                           // as 255.
                           DoConversionWork(ref pixel, rawBits, offset, 16, 0, 0, 0, true, true);
                           break;
                       }

                   // Half float scaled by 255 and truncated. Example: 0.5 gives 127.
                   case PixelFormat.R16F:
                       {
                           float r = ConvertFloat16To32(rawBits, offset + 0);

                           int colorR = ClampToByte((int)(r * 255));

                           pixel.channels[0] = r;
                           pixel.channels[1] = 0.0f;
                           pixel.channels[2] = 0.0f;
                           pixel.channels[3] = 1.0f;

                           pixel.color = Color.FromArgb(255, colorR, m_fillColor, m_fillColor);
                           pixel.description = string.Format("R={0:0.00}", r);
                           break;
                       }

                   // Two raw bytes, no scaling. Blue shows the fill value and alpha is opaque.
                   case PixelFormat.R8G8:
                       {
                           DoConversionWork(ref pixel, rawBits, offset, 8, 8, 0, 0, false, false);
                           break;
                       }

                   // Two signed bytes, no scaling; negatives show as 0.
                   case PixelFormat.R8G8S:
                       {
                           DoConversionWork(ref pixel, rawBits, offset, 8, 8, 0, 0, true, false);
                           break;
                       }

                   // Two bytes normalized to 0..1.
                   case PixelFormat.R8G8UNORM:
                       {
                           DoConversionWork(ref pixel, rawBits, offset, 8, 8, 0, 0, false, true);
                           break;
                       }

                   // Two signed bytes normalized by 127.
                   case PixelFormat.R8G8SNORM:
                       {
                           DoConversionWork(ref pixel, rawBits, offset, 8, 8, 0, 0, true, true);
                           break;
                       }

                   // Three raw bytes with alpha forced to 1.0/255. The stride still comes from the
                   // buffer length, so a 3-byte layout with padded rows is read correctly only if
                   // the padding is spread evenly per pixel.
                   case PixelFormat.R8G8B8:
                       {
                           DoConversionWork(ref pixel, rawBits, offset, 8, 8, 8, 0, false, false);
                           break;
                       }

                   // Three signed bytes without normalization.
                   case PixelFormat.R8G8B8S:
                       {
                           DoConversionWork(ref pixel, rawBits, offset, 8, 8, 8, 0, true, false);
                           break;
                       }

                   // Two half floats at offsets 0 and 2. The display blue is the fill value.
                   case PixelFormat.R16G16F:
                       {
                           float r = ConvertFloat16To32(rawBits, offset);
                           float g = ConvertFloat16To32(rawBits, offset + 2);

                           pixel.channels[0] = r;
                           pixel.channels[1] = g;
                           pixel.channels[2] = 0.0f;
                           pixel.channels[3] = 1.0f;

                           int colorR = ClampToByte((int)(r * 255));
                           int colorG = ClampToByte((int)(g * 255));

                           pixel.color = Color.FromArgb(255, colorR, colorG, m_fillColor);
                           pixel.description = string.Format("R={0:0.00} G={1:0.00}", r, g);
                           break;
                       }

                   // Raw 16-bit values are clamped, not scaled. Example: 300 shows as 255 and 200
                   // as 200.
                   case PixelFormat.R16G16:
                       {
                           ushort r = BitConverter.ToUInt16(rawBits, offset);
                           ushort g = BitConverter.ToUInt16(rawBits, offset + 2);

                           pixel.channels[0] = r;
                           pixel.channels[1] = g;
                           pixel.channels[2] = 0.0f;
                           pixel.channels[3] = 1.0f;

                           int colorR = ClampToByte(r);
                           int colorG = ClampToByte(g);

                           pixel.color = Color.FromArgb(255, colorR, colorG, m_fillColor);
                           pixel.description = string.Format("R={0} G={1}", r, g);
                           break;
                       }

                   // Two signed 16-bit values without normalization.
                   case PixelFormat.R16G16S:
                       {
                           DoConversionWork(ref pixel, rawBits, offset, 16, 16, 0, 0, true, false);
                           break;
                       }

                   // Two 16-bit values normalized by 65535.
                   case PixelFormat.R16G16UNORM:
                       {
                           DoConversionWork(ref pixel, rawBits, offset, 16, 16, 0, 0, false, true);
                           break;
                       }

                   // Two signed 16-bit values normalized by 32767.
                   case PixelFormat.R16G16SNORM:
                       {
                           DoConversionWork(ref pixel, rawBits, offset, 16, 16, 0, 0, true, true);
                           break;
                       }

                   // Three unsigned 16-bit values, clamped for display, with alpha opaque.
                   case PixelFormat.R16G16B16:
                       {
                           DoConversionWork(ref pixel, rawBits, offset, 16, 16, 16, 0, false, false);
                           break;
                       }

                   // Three signed 16-bit values, clamped for display.
                   case PixelFormat.R16G16B16S:
                       {
                           DoConversionWork(ref pixel, rawBits, offset, 16, 16, 16, 0, true, false);
                           break;
                       }

                   case PixelFormat.R32G32:
                       {
                           uint r = BitConverter.ToUInt32(rawBits, offset);
                           uint g = BitConverter.ToUInt32(rawBits, offset + 4);

                           pixel.channels[0] = r;
                           pixel.channels[1] = g;
                           pixel.channels[2] = 0.0f;
                           pixel.channels[3] = 1.0f;

                           // The uint-to-int cast makes values at or above 2^31 negative, so they
                           // clamp to 0 instead of 255.
                           int colorR = ClampToByte((int)r);
                           int colorG = ClampToByte((int)g);

                           pixel.color = Color.FromArgb(255, colorR, colorG, m_fillColor);
                           pixel.description = string.Format("R={0} G={1}", r, g);
                           break;
                       }

                   // Two signed 32-bit values. Each is clamped for display, so negatives show as 0
                   // and anything above 255 as 255.
                   case PixelFormat.R32G32S:
                       {
                           DoConversionWork(ref pixel, rawBits, offset, 32, 32, 0, 0, true, false);
                           break;
                       }

                   // Two 32-bit floats scaled by 255 and clamped. Blue shows the fill value.
                   case PixelFormat.R32G32F:
                       {
                           float r = BitConverter.ToSingle(rawBits, offset);
                           float g = BitConverter.ToSingle(rawBits, offset + 4);

                           pixel.channels[0] = r;
                           pixel.channels[1] = g;
                           pixel.channels[2] = 0.0f;
                           pixel.channels[3] = 1.0f;

                           int colorR = ClampToByte((int)(r * 255));
                           int colorG = ClampToByte((int)(g * 255));

                           pixel.color = Color.FromArgb(255, colorR, colorG, m_fillColor);
                           pixel.description = string.Format("R={0:0.00} G={1:0.00}", r, g);
                           break;
                       }

                   // The uint-to-int cast behaves as in R32G32, so a value of 2^31 or more shows
                   // as 0 red.
                   case PixelFormat.R32:
                       {
                           uint r = BitConverter.ToUInt32(rawBits, offset + 0);
                           int colorR = ClampToByte((int)r);

                           pixel.channels[0] = r;
                           pixel.channels[1] = 0.0f;
                           pixel.channels[2] = 0.0f;
                           pixel.channels[3] = 1.0f;

                           pixel.color = Color.FromArgb(255, colorR, m_fillColor, m_fillColor);
                           pixel.description = string.Format("R={0}", r);
                           break;
                       }

                   // A signed value goes straight into ClampToByte, so -1 shows as 0 and 1000 as
                   // 255.
                   case PixelFormat.R32S:
                       {
                           int r = BitConverter.ToInt32(rawBits, offset + 0);
                           int colorR = ClampToByte(r);

                           pixel.channels[0] = r;
                           pixel.channels[1] = 0.0f;
                           pixel.channels[2] = 0.0f;
                           pixel.channels[3] = 1.0f;

                           pixel.color = Color.FromArgb(255, colorR, m_fillColor, m_fillColor);
                           pixel.description = string.Format("R={0}", r);
                           break;
                       }

                   // A float scaled by 255 and truncated. Example: 1.0 gives 255 and 0.25 gives
                   // 63.
                   case PixelFormat.R32F:
                       {
                           float r = BitConverter.ToSingle(rawBits, offset + 0);

                           int colorR = ClampToByte((int)(r * 255));

                           pixel.channels[0] = r;
                           pixel.channels[1] = 0.0f;
                           pixel.channels[2] = 0.0f;
                           pixel.channels[3] = 1.0f;

                           pixel.color = Color.FromArgb(255, colorR, m_fillColor, m_fillColor);
                           pixel.description = string.Format("R={0:0.00}", r);
                           break;
                       }

                   // Channels and description keep the raw alpha, but the display colour is always
                   // opaque.
                   case PixelFormat.A32B32G32R32:
                       {
                           uint r = BitConverter.ToUInt32(rawBits, offset + 0);
                           uint g = BitConverter.ToUInt32(rawBits, offset + 4);
                           uint b = BitConverter.ToUInt32(rawBits, offset + 8);
                           uint a = BitConverter.ToUInt32(rawBits, offset + 12);

                           pixel.channels[0] = r;
                           pixel.channels[1] = g;
                           pixel.channels[2] = b;
                           pixel.channels[3] = a;

                           int colorR = ClampToByte((int)r);
                           int colorG = ClampToByte((int)g);
                           int colorB = ClampToByte((int)b);

                           pixel.color = Color.FromArgb(255, colorR, colorG, colorB);
                           pixel.description = string.Format("A={0} R={1} G={2} B={3}", a, r, g, b);
                           break;
                       }

                   // Through DoConversionWork alpha is part of the display colour, so a negative
                   // or zero alpha makes the pixel fully transparent.
                   case PixelFormat.A32B32G32R32S:
                       {
                           DoConversionWork(ref pixel, rawBits, offset, 32, 32, 32, 32, true, false);
                           break;
                       }

                   // Alpha is stored in channels and description but not used in the display
                   // colour.
                   case PixelFormat.A32B32G32R32F:
                       {
                           float r = BitConverter.ToSingle(rawBits, offset + 0);
                           float g = BitConverter.ToSingle(rawBits, offset + 4);
                           float b = BitConverter.ToSingle(rawBits, offset + 8);
                           float a = BitConverter.ToSingle(rawBits, offset + 12);

                           pixel.channels[0] = r;
                           pixel.channels[1] = g;
                           pixel.channels[2] = b;
                           pixel.channels[3] = a;

                           int colorR = ClampToByte((int)(r * 255));
                           int colorG = ClampToByte((int)(g * 255));
                           int colorB = ClampToByte((int)(b * 255));

                           pixel.color = Color.FromArgb(255, colorR, colorG, colorB);
                           pixel.description = string.Format("A={0:0.00} R={1:0.00} G={2:0.00} B={3:0.00}", a, r, g, b);
                           break;
                       }

                   // Unsigned 32-bit channels go through DoConversionWork's non-normalized path.
                   // There, (int)color turns a value such as 3000000000 into -1294967296, which
                   // clamps to 0.
                   case PixelFormat.R32G32B32:
                       {
                           DoConversionWork(ref pixel, rawBits, offset, 32, 32, 32, 0, false, false);
                           break;
                       }

                   // Signed 32-bit channels, clamped for display, with alpha opaque.
                   case PixelFormat.R32G32B32S:
                       {
                           DoConversionWork(ref pixel, rawBits, offset, 32, 32, 32, 0, true, false);
                           break;
                       }

                   // Three floats scaled by 255 with alpha opaque.
                   case PixelFormat.R32G32B32F:
                       {
                           float r = BitConverter.ToSingle(rawBits, offset + 0);
                           float g = BitConverter.ToSingle(rawBits, offset + 4);
                           float b = BitConverter.ToSingle(rawBits, offset + 8);

                           pixel.channels[0] = r;
                           pixel.channels[1] = g;
                           pixel.channels[2] = b;
                           pixel.channels[3] = 1.0f;

                           int colorR = ClampToByte((int)(r * 255));
                           int colorG = ClampToByte((int)(g * 255));
                           int colorB = ClampToByte((int)(b * 255));

                           pixel.color = Color.FromArgb(255, colorR, colorG, colorB);
                           pixel.description = string.Format("R={0:0.00} G={1:0.00} B={2:0.00}", r, g, b);
                           break;
                       }
               }
           }
           // Every entry is non-null here, since each one was assigned before its switch.
           return pixels;
       }

       /// <summary>
       /// Alpha is run through the curve as well. The callers leave it out of the display colour
       /// but print the adjusted value in the description.
       /// </summary>
       private void FixGamma(ref int a, ref int r, ref int g, ref int b)
       {
           // Only the first constructor can set m_sRGB, so converters made from a DXGI format
           // never apply gamma.
           if (false == m_sRGB)
               return;

           a = FixGamma(a);
           r = FixGamma(r);
           g = FixGamma(g);
           b = FixGamma(b);
       }

       private static int FixGamma(int val)
       {
           // Applies a plain 2.2 power curve to the 0..255 value. Example: 128 gives about 0.218,
           // which times 255.5 comes to 55. The +0.5 rounds, and 255 stays 255.
           double vdouble = val * (1.0 / 255.0);
           vdouble = Math.Pow(vdouble, 2.2);

           int i = (int)(vdouble * 255.5);

           return i;
       }

       /// <summary>
       /// Limits a value to the 0..255 range that Color.FromArgb accepts; values outside that range
       /// would make it throw.
       /// </summary>
       private static int ClampToByte(int value)
       {
           // Example: -5 gives 0, 300 gives 255 and 128 stays 128.
           if (value < 0)
               return 0;
           if (value > 255)
               return 255;
           return value;
       }

       private static float ConvertFloat16To32(byte[] rawBits, int offset)
       {
           // Little-endian: the high byte comes second.
           var fp = (ulong)((rawBits[offset + 1] << 8) + rawBits[offset]);
           // Example: bytes 00 3C form 0x3C00, which decodes to 1.0.
           return ConvertSmallFloatTo32((int)fp, 5, 10);
       }

       /// <summary>
       /// 10-bit unsigned float with a 5-bit exponent and a 5-bit mantissa. Example: 0x1E0 is
       /// exponent 15 and mantissa 0, so it gives 1.0.
       /// </summary>
       private static float ConvertFloat10To32(int rawBits)
       {
           return ConvertSmallFloatTo32(rawBits, 5, 5);
       }

       /// <summary>
       /// 11-bit unsigned float with a 5-bit exponent and a 6-bit mantissa. Example: 0x3C0 is
       /// exponent 15 and mantissa 0, so it gives 1.0.
       /// </summary>
       private static float ConvertFloat11To32(int rawBits)
       {
           return ConvertSmallFloatTo32(rawBits, 5, 6);
       }

       /// <summary>
       /// Rebuilds a small unsigned-exponent float as a double by copying sign, exponent and
       /// mantissa into the IEEE 754 double fields and rebiasing the exponent. Example for half
       /// (5,10): raw 0x3C00 gives exponent 15, bias 15, double exponent 1023, mantissa 0, so the
       /// result is 1.0.
       /// </summary>
       private static float ConvertSmallFloatTo32(int raw, int exponentBits, int mantissaBits)
       {
           // ~(-1 << n) leaves the low n bits set. Example: 10 mantissa bits give 0x3FF, and 5
           // exponent bits give 0x1F.
           int mantissaMask = ~(-1 << mantissaBits);
           int exponentMask = ~(-1 << exponentBits);

           // For the 10- and 11-bit forms the shift equals the full width, so the sign is always
           // 0; for half floats it is bit 15.
           int signBit = raw >> (exponentBits + mantissaBits);
           int mantissa = raw & mantissaMask;
           int exponent = (raw >> mantissaBits) & exponentMask;
           // Bias is 2^(e-1)-1, so 15 for a 5-bit exponent.
           int exponentBias = ((1 << (exponentBits - 1)) - 1);

           // Zero and denormals have no implicit leading 1, so the value is mantissa *
           // 2^(1-bias-mantissaBits). For half floats that is mantissa * 2^-24, so mantissa 1
           // gives about 5.96e-8.
           if (exponent == 0)
           {
               double denorm = mantissa * Math.Pow(2, 1 - exponentBias - mantissaBits);
               return (float)(signBit != 0 ? -denorm : denorm);
           }
           // An all-ones exponent, 31 for five bits, is infinity when the mantissa is 0 and NaN
           // otherwise.
           if (exponent == exponentMask)
               return mantissa == 0 ? (signBit != 0 ? float.NegativeInfinity : float.PositiveInfinity) : float.NaN;

           // The sign goes to bit 63, the sign bit of a double.
           long bits = ((long)signBit << 63);
           // Exponent 0 (zero and denormals) and the all-ones exponent (infinity and NaN) are
           // handled above; the rebias maps the remaining exponents onto a normal double exponent.
           bits |= ((long)exponent + ((long)(1023 - exponentBias))) << 52;
           // Shifting left puts the small mantissa in the top bits of the 52-bit double mantissa;
           // for 10 bits the shift is 42.
           bits |= (((long)mantissa) << (52 - mantissaBits));

           // Every normal and denormal value of these small formats falls within float's range and
           // precision, so the narrowing cast loses nothing.
           var fp64 = BitConverter.Int64BitsToDouble(bits);
           return (float)fp64;
       }

       /// <summary>
       /// Generic decoder for layouts whose channels are whole bytes, read in R, G, B, A order from
       /// offset. A bit count of 0 marks a missing channel; counts that are not 8, 16 or 32 leave
       /// the value 0 but still move the cursor by count/8 bytes.
       /// </summary>
       private void DoConversionWork(ref PixelColor pixel, byte[] rawBits, int offset,
           int bitsR, int bitsG, int bitsB, int bitsA,
           bool signed, bool normalized)
       {
           // Bit counts become byte counts; 8 gives 1, 16 gives 2, 32 gives 4.
           var bitSizes = new[] { bitsR >> 3, bitsG >> 3, bitsB >> 3, bitsA >> 3 };
           // colors keeps the raw integers for the description, and clampedColors the 0..255
           // values for the display colour.
           var colors = new long[4];
           var clampedColors = new int[4];
           var pixelBytes = offset;

           // Channels are visited in R, G, B, A order, which is also the order they are read from
           // memory.
           for (var i = 0; i < 4; ++i)
           {
               var bitSize = bitSizes[i];

               // A skipped channel does not move the cursor, so missing channels must come after
               // present ones. Every call in Convert puts its zero counts last.
               if (0 == bitSize)
               {
                   colors[i] = 0;

                   // A missing alpha reads as opaque (1.0, 255); a missing colour channel shows
                   // the fill value chosen in the constructor.
                   if (i == 3)
                   {
                       pixel.channels[i] = 1.0f;
                       clampedColors[i] = 255;
                   }
                   else
                   {
                       pixel.channels[i] = 0;
                       clampedColors[i] = m_fillColor;
                   }

                   continue;
               }

               long color = 0;
               switch (bitSize)
               {
                   // A 1-byte channel is read as sbyte or byte, giving -128..127 or 0..255.
                   case 1:
                       // The sbyte cast sign-extends, so byte 0xFF reads as -1 rather than 255.
                       if (signed)
                           color = (sbyte)rawBits[pixelBytes];
                       else
                           color = rawBits[pixelBytes];
                       break;

                   // Two bytes are read little-endian as short or ushort.
                   case 2:
                       if (signed)
                           color = BitConverter.ToInt16(rawBits, pixelBytes);
                       else
                           color = BitConverter.ToUInt16(rawBits, pixelBytes);
                       break;

                   // An unsigned 32-bit value up to 4294967295 fits in the long without change of
                   // sign.
                   case 4:
                       if (signed)
                           color = BitConverter.ToInt32(rawBits, pixelBytes);
                       else
                           color = BitConverter.ToUInt32(rawBits, pixelBytes);
                       break;
               }

               colors[i] = color;

               if (normalized)
               {
                   // Divides by 2^n-1 for unsigned and 2^(n-1)-1 for signed input. Example:
                   // unsigned 8-bit 255 gives 1.0, and signed 8-bit 127 gives 1.0.
                   var normalColor = color / (double)((1L << (bitSize * 8 - (signed ? 1 : 0))) - 1);
                   // Because the signed divisor is 2^(n-1)-1, the most negative value falls just
                   // below -1. Example: -128/127 gives about -1.008.
                   pixel.channels[i] = (float)normalColor;
               }
               else
               {
                   // Without normalization the raw integer is stored as it stands.
                   pixel.channels[i] = color;
               }

               if (normalized)
               {
                   // Negative normalized values show as black in the display colour.
                   if (color < 0)
                   {
                       // This also applies to alpha, so a negative normalized alpha makes the
                       // pixel transparent.
                       clampedColors[i] = 0;
                   }
                   else
                   {
                       // Example for signed 32-bit: 2147483647 doubled is 4294967294, and shifting
                       // right by 24 gives 255.
                       var normalized8bit = color;
                       // Signed values carry one bit less of magnitude, so doubling them first
                       // lets 127 map to about 254 after the shift.
                       if (signed)
                           normalized8bit = normalized8bit << 1;

                       // Keeps the top byte: the shift is (bytes-1)*8, so 0 for 8-bit, 8 for
                       // 16-bit and 24 for 32-bit. Example: 16-bit 0xABCD gives 0xAB.
                       clampedColors[i] = (int)(normalized8bit >> (((int)bitSize - 1) << 3));
                   }
               }
               else
               {
                   // Without normalization the value is clamped, not scaled, so a 16-bit 65535
                   // shows as 255 and 100 as 100. The int cast wraps unsigned 32-bit values of
                   // 2^31 or more to negatives, which clamp to 0.
                   clampedColors[i] = ClampToByte((int)color);
               }

               // Channels are packed with no padding, so the next channel starts right after this
               // one.
               pixelBytes += bitSize;
           }

           // Color.FromArgb takes alpha first, while the array is stored in R, G, B, A order.
           pixel.color = Color.FromArgb(clampedColors[3], clampedColors[0], clampedColors[1], clampedColors[2]);
           // The description shows the raw integers, not the normalized floats.
           pixel.description = string.Format("A={0} R={1} G={2} B={3}", colors[3], colors[0], colors[1], colors[2]);
       }
    }
}
