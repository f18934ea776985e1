/*
 * Checks that resources built by the ThreeD manager place their starting bytes in the right
 * subresources, with the right views and row pitches. Each test fills a resource with Counting
 * bytes, binds it to pixel-shader slot 3 through Bound, and reads a subresource back with
 * Subresource. The expected slices are cut from the same counting array, so a wrong offset shows
 * up as wrong values. Two further tests check pixel-format lookup and the repeat-fill of a
 * stream-output buffer.
 */
using System;
using System.Linq;
using SlimDX.Direct3D11;
using SlimDX.DXGI;
using ThreeD;
using Xunit;

namespace Tests.ThreeDTests
{
    public class TextureTests
    {
        /// <summary>
        /// Built on a Null-driver device; xUnit creates a new class instance for each test, so each
        /// test gets its own manager and device.
        /// </summary>
        private readonly ThreeDManager m_manager = new ThreeDManager(new Device(DriverType.Null, DeviceCreationFlags.None), "5_0");

        /// <summary>
        /// Returns 0, 1, 2, ... as bytes. Past 255 the cast wraps, as it does in the 480-byte cube
        /// data, but the expected slices come from the same array.
        /// </summary>
        private static byte[] Counting(int length)
        {
            return Enumerable.Range(0, length).Select(i => (byte)i).ToArray();
        }

        // Binds the texture and reads back what the pipeline sees: its view and one subresource.
        private ShaderResourceView Bound(Texture texture)
        {
            texture.BindToPipeline(PipelineStage.Pixel, 3);
            // Slot 3 must match the slot used in BindToPipeline; [0] is the single view requested.
            return m_manager.Device.ImmediateContext.PixelShader.GetShaderResources(3, 1)[0];
        }

        private byte[] Subresource(ShaderResourceView view, int index, out int rowPitch)
        {
            // Maps the view's resource at a subresource index (mip + slice × MipLevels) and
            // returns every byte of the mapped stream, along with its row pitch.
            var box = m_manager.Device.ImmediateContext.MapSubresource(view.Resource, index, MapMode.Read, MapFlags.None);
            rowPitch = box.RowPitch;
            return box.Data.ReadRange<byte>((int)box.Data.Length);
        }

        [Fact]
        public void CubeTextureTakesEachFaceWithItsMipChain()
        {
            // 4x4 RGBA8 with 2 mips: 64 + 16 bytes per face, six faces back to back.
            byte[] data = Counting(6 * 80);
            // Subresource 5*2+1 is face 5, mip 1, which starts at 5*80+64 = 464 in the data. Its
            // 2x2 texels of 4 bytes give a row pitch of 8.
            var desc = new TextureDesc2D { Width = 4, Height = 4, MipLevels = 2, ArraySize = 6, Format = (int)Format.R8G8B8A8_UNorm,
                SampleCount = 1, SRVDimension = (int)ShaderResourceViewDimension.TextureCube, SRVFormat = (int)Format.R8G8B8A8_UNorm };

            var view = Bound(m_manager.CreateTexture(data, desc));

            Assert.Equal(ShaderResourceViewDimension.TextureCube, view.Description.Dimension);
            Assert.Equal(ResourceOptionFlags.TextureCube, ((Texture2D)view.Resource).Description.OptionFlags);
            int pitch;
            Assert.Equal(data.Skip(5 * 80 + 64).Take(16), Subresource(view, 5 * 2 + 1, out pitch));
            Assert.Equal(8, pitch);
        }

        [Fact]
        public void OneAndThreeDimensionalTexturesSplitTheirMipChains()
        {
            // 1D: width 8, 4 mips (8+4+2+1 texels of R8), two array slices.
            var desc1D = new TextureDesc1D { Width = 8, MipLevels = 4, ArraySize = 2, Format = (int)Format.R8_UNorm,
                SRVDimension = (int)ShaderResourceViewDimension.Texture1DArray, SRVFormat = (int)Format.R8_UNorm, SRVFirstArraySlice = 1 };
            // Each slice holds 15 bytes, so subresource 4 (slice 1, mip 0) is bytes 15..22 and
            // subresource 7 (slice 1, mip 3) is byte 29.
            var view1D = Bound(m_manager.CreateTexture(Counting(30), desc1D));
            int pitch;
            Assert.Equal(new byte[] { 15, 16, 17, 18, 19, 20, 21, 22 }, Subresource(view1D, 4, out pitch));
            Assert.Equal(new byte[] { 29 }, Subresource(view1D, 7, out pitch));
            Assert.Equal(1, view1D.Description.FirstArraySlice);

            // 3D: 4x4x4 R8 with 3 mips (64 + 8 + 1 bytes); the second mip is 2x2x2.
            var desc3D = new TextureDesc3D { Width = 4, Height = 4, Depth = 4, MipLevels = 3, Format = (int)Format.R8_UNorm,
                SRVDimension = (int)ShaderResourceViewDimension.Texture3D, SRVFormat = (int)Format.R8_UNorm };
            // Subresource 1 is the 2x2x2 level at bytes 64..71, with one-byte texels in rows of 2.
            // Subresource 2 is the single byte 72.
            var view3D = Bound(m_manager.CreateTexture(Counting(73), desc3D));
            Assert.Equal(Counting(72).Skip(64), Subresource(view3D, 1, out pitch));
            Assert.Equal(2, pitch);
            Assert.Equal(new byte[] { 72 }, Subresource(view3D, 2, out pitch));
        }

        [Fact]
        public void BufferViewsWithoutAFormatReadBytesAndExtendedOnesAreRaw()
        {
            var bd = new BufferDesc { ByteWidth = 8, SRVDimension = (int)ShaderResourceViewDimension.Buffer, BufferSRVNumElements = 8 };
            var view = Bound(m_manager.CreateTexture(Counting(8), bd));
            int pitch;
            // When no SRVFormat is set, the buffer view comes out as R8_UInt, so each of the 8
            // elements is one byte.
            Assert.Equal(Format.R8_UInt, view.Description.Format);
            Assert.Equal(Counting(8), Subresource(view, 0, out pitch));

            var bdex = new BufferExDesc { ByteWidth = 8, SRVFormat = (int)Format.R32_Typeless, SRVDimension = (int)ShaderResourceViewDimension.ExtendedBuffer,
                SRVNumElements = 2, SRVFlags = (int)ShaderResourceViewExtendedBufferFlags.RawData };
            var raw = Bound(m_manager.CreateTexture(Counting(8), bdex));
            Assert.Equal(Format.R32_Typeless, raw.Description.Format);
            // The RawData view flag must also mark the buffer itself as RawBuffer.
            Assert.Equal(ResourceOptionFlags.RawBuffer, ((SlimDX.Direct3D11.Buffer)raw.Resource).Description.OptionFlags);
        }

        [Fact]
        public void PixelFormatsGiveTheirGpuFormatAndSize()
        {
            var rgba8 = new PixelFormat { channels = PixelFormat.Channels.RGBA, encoding = PixelFormat.Encoding.UNORM, bitsPerChannel = 8 };
            var rgb32 = new PixelFormat { channels = PixelFormat.Channels.RGB, encoding = PixelFormat.Encoding.FLOAT, bitsPerChannel = 32 };
            var rgb8 = new PixelFormat { channels = PixelFormat.Channels.RGB, encoding = PixelFormat.Encoding.UNORM, bitsPerChannel = 8 };
            Assert.Equal(Format.R8G8B8A8_UNorm, rgba8.GetFormat());
            Assert.Equal(4, rgba8.GetBytesPerPixel());
            Assert.Equal(Format.R32G32B32_Float, rgb32.GetFormat());
            Assert.Equal(12, rgb32.GetBytesPerPixel());
            // RGB with 8-bit channels has no matching GPU format, so GetFormat gives Unknown.
            Assert.Equal(Format.Unknown, rgb8.GetFormat());

            // A texture from a pixel format is pitched by its bytes per pixel; block-compressed levels by rows of 4x4 blocks.
            var view = Bound(new Texture(m_manager.Device, Counting(2 * 3 * 4), 2, 3, rgba8));
            int pitch;
            // A width of 2 pixels at 4 bytes each gives a pitch of 8; the data is 2 × 3 × 4 = 24
            // bytes.
            Subresource(view, 0, out pitch);
            Assert.Equal(8, pitch);
            var bc1 = new TextureDesc2D { Width = 8, Height = 8, MipLevels = 1, ArraySize = 1, Format = (int)Format.BC1_UNorm, SampleCount = 1,
                SRVDimension = (int)ShaderResourceViewDimension.Texture2D, SRVFormat = (int)Format.BC1_UNorm };
            // An 8x8 BC1 texture is 2 × 2 blocks of 8 bytes: 32 bytes in all, 16 per block row.
            byte[] bytes = Subresource(Bound(m_manager.CreateTexture(Counting(32), bc1)), 0, out pitch);
            Assert.Equal(32, bytes.Length);
            Assert.Equal(16, pitch);
        }

        [Fact]
        public void BlockCompressedMipsBelowFourByFourTakeAWholeBlock()
        {
            // 4x4 BC1 with 3 mips: the 4x4, 2x2 and 1x1 levels are one 8-byte block each.
            var bc1 = new TextureDesc2D { Width = 4, Height = 4, MipLevels = 3, ArraySize = 1, Format = (int)Format.BC1_UNorm, SampleCount = 1,
                SRVDimension = (int)ShaderResourceViewDimension.Texture2D, SRVFormat = (int)Format.BC1_UNorm };
            int pitch;
            // Subresource 2 is the 1x1 level, the third 8-byte block, at bytes 16..23.
            Assert.Equal(Counting(24).Skip(16), Subresource(Bound(m_manager.CreateTexture(Counting(24), bc1)), 2, out pitch));
        }

        [Fact]
        public void StreamOutputBufferIsFilledWithARepeatedPatternAndTrimmedOnReadBack()
        {
            // 8 × 4 bytes holds eight floats, so the three-value fill repeats and stops partway
            // through its third pass.
            var buffer = new StreamOutputBuffer(8 * 4, m_manager.Device);
            buffer.Fill(new float[] { 1, 2, 3 });
            Assert.Equal(new float[] { 1, 2, 3, 1, 2, 3, 1, 2 }, buffer.ReadData());
            // Reading back with the fill pattern cuts at the first untouched block: here nothing was written.
            Assert.Empty(buffer.ReadData(new float[] { 1, 2, 3 }));
        }
    }
}
