/*
 * Maps a pixel description (channel count, numeric encoding, bits per channel) onto a DXGI format
 * and a byte size. GetFormat picks a lookup table by bit width and indexes it by the integer
 * values of the channels and encoding enums, so the enum order must match the tables' row and
 * column order. Combinations with no table entry yield Format.Unknown.
 */
using System.Text;
using SlimDX;
using SlimDX.DXGI;
using SlimDX.D3DCompiler;
using SlimDX.Direct3D11;

namespace ThreeD {
	public struct PixelFormat {
		public enum Channels {
			R, RG, RGB, RGBA
		}

		public enum Encoding {
			FLOAT, UINT, SINT, UNORM, SNORM
		}

		public Channels channels;
		public Encoding encoding;
		public int bitsPerChannel;

		public int GetBytesPerPixel() {
			// Channels values run 0 to 3, so adding one gives the channel count; RGBA (3) gives 4.
			int numChannels = ((int)channels)+1;
			int numBits = numChannels*bitsPerChannel;

			// Integer division truncates; RGB at 16 bits is 48 bits, giving 6 bytes.
			return numBits/8;
		}

		public SlimDX.DXGI.Format GetFormat() {
			switch(bitsPerChannel) {
				case 8: {
					// Rows follow Channels (R, RG, RGB, RGBA) and columns follow Encoding (FLOAT,
					// UINT, SINT, UNORM, SNORM); at 8 bits the FLOAT column and the whole RGB row
					// are Unknown.
					SlimDX.DXGI.Format[,] matrix = new Format[4,5] {{	Format.Unknown, Format.R8_UInt, Format.R8_SInt, Format.R8_UNorm, Format.R8_SNorm}, 
																	{	Format.Unknown, Format.R8G8_UInt, Format.R8G8_SInt, Format.R8G8_UNorm, Format.R8G8_SNorm},
																	{	Format.Unknown, Format.Unknown, Format.Unknown, Format.Unknown, Format.Unknown},
																	{	Format.Unknown, Format.R8G8B8A8_UInt, Format.R8G8B8A8_SInt, Format.R8G8B8A8_UNorm, Format.R8G8B8A8_SNorm}}; 
					return matrix[(int)channels,(int)encoding];
				}
				case 16: {
					SlimDX.DXGI.Format[,] matrix = new Format[4,5] {{	Format.R16_Float, Format.R16_UInt, Format.R16_SInt, Format.R16_UNorm, Format.R16_SNorm}, 
																	{	Format.R16G16_Float, Format.R16G16_UInt, Format.R16G16_SInt, Format.R16G16_UNorm, Format.R16G16_SNorm},
																	{	Format.Unknown, Format.Unknown, Format.Unknown, Format.Unknown, Format.Unknown},
																	{	Format.R16G16B16A16_Float, Format.R16G16B16A16_UInt, Format.R16G16B16A16_SInt, Format.R16G16B16A16_UNorm, Format.R16G16B16A16_SNorm}}; 
					return matrix[(int)channels,(int)encoding];
				}
				case 32: {
					// At 32 bits the UNORM and SNORM columns are Unknown, and this is the only
					// width with RGB entries; RGB with FLOAT gives R32G32B32_Float.
					SlimDX.DXGI.Format[,] matrix = new Format[4,5] {{	Format.R32_Float, Format.R32_UInt, Format.R32_SInt, Format.Unknown, Format.Unknown}, 
																	{	Format.R32G32_Float, Format.R32G32_UInt, Format.R32G32_SInt, 	Format.Unknown, Format.Unknown},
																	{	Format.R32G32B32_Float, Format.R32G32B32_UInt, Format.R32G32B32_SInt, 	Format.Unknown, Format.Unknown},
																	{	Format.R32G32B32A32_Float, Format.R32G32B32A32_UInt, Format.R32G32B32A32_SInt, 
																		Format.Unknown, Format.Unknown}}; 
					return matrix[(int)channels,(int)encoding];
				}
				default: {
					// Any other width, such as 24, gives Unknown.
					return Format.Unknown;
				}
			}
		} //end function GetFormat
	} //end PixelFormat
} //end namespace ThreeD
