// Stand-in for SlimDX.Direct3D11 resources: Buffer, Texture1D/2D/3D and their descriptions. Each resource keeps
// its subresources as managed byte arrays (subresource index = mip + array slice * mip levels, as in D3D11).
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using SlimDX.DXGI;

namespace SlimDX.Direct3D11
{
    /// <summary>
    /// Descriptions are stored as given and never checked. Direct3D 11 rejects invalid ones when a
    /// resource is created.
    /// </summary>
    public struct BufferDescription
    {
        public BufferDescription(int sizeInBytes, ResourceUsage usage, BindFlags bindFlags, CpuAccessFlags cpuAccessFlags, ResourceOptionFlags optionFlags, int structureByteStride)
            : this()
        {
            SizeInBytes = sizeInBytes; Usage = usage; BindFlags = bindFlags;
            CpuAccessFlags = cpuAccessFlags; OptionFlags = optionFlags; StructureByteStride = structureByteStride;
        }

        public int SizeInBytes { get; set; }
        public ResourceUsage Usage { get; set; }
        public BindFlags BindFlags { get; set; }
        public CpuAccessFlags CpuAccessFlags { get; set; }
        public ResourceOptionFlags OptionFlags { get; set; }
        public int StructureByteStride { get; set; }
    }

    public struct Texture1DDescription
    {
        public int Width { get; set; }
        public int MipLevels { get; set; }
        public int ArraySize { get; set; }
        public Format Format { get; set; }
        public ResourceUsage Usage { get; set; }
        public BindFlags BindFlags { get; set; }
        public CpuAccessFlags CpuAccessFlags { get; set; }
        public ResourceOptionFlags OptionFlags { get; set; }
    }

    public struct Texture2DDescription
    {
        public int Width { get; set; }
        public int Height { get; set; }
        public int MipLevels { get; set; }
        public int ArraySize { get; set; }
        public Format Format { get; set; }
        public SampleDescription SampleDescription { get; set; }
        public ResourceUsage Usage { get; set; }
        public BindFlags BindFlags { get; set; }
        public CpuAccessFlags CpuAccessFlags { get; set; }
        public ResourceOptionFlags OptionFlags { get; set; }
    }

    public struct Texture3DDescription
    {
        public int Width { get; set; }
        public int Height { get; set; }
        public int Depth { get; set; }
        public int MipLevels { get; set; }
        public Format Format { get; set; }
        public ResourceUsage Usage { get; set; }
        public BindFlags BindFlags { get; set; }
        public CpuAccessFlags CpuAccessFlags { get; set; }
        public ResourceOptionFlags OptionFlags { get; set; }
    }

    public abstract class Resource : ComObject
    {
        internal byte[][] Subresources;
        internal int[] RowPitches;
        internal int[] SlicePitches;

        protected Resource(Device device)
        {
            Device = device;
        }

        public Device Device { get; private set; }

        /// <summary>Fills the subresources from initial data: each stream's bytes and pitches, or empty ones.</summary>
        internal void Init(int count, DataStream[] data, int[] rowPitches, int[] slicePitches)
        {
            Subresources = new byte[count][];
            RowPitches = rowPitches ?? new int[count];
            SlicePitches = slicePitches ?? new int[count];
            for (int i = 0; i < count; i++)
                Subresources[i] = data == null ? new byte[0] : (byte[])data[i].Bytes.Clone();
        }

        /// <summary>
        /// The index is ignored and the swap chain's BackBuffer is returned, whereas SlimDX fetches
        /// the buffer at that index.
        /// </summary>
        public static T FromSwapChain<T>(SwapChain swapChain, int index) where T : Resource
        {
            return (T)(Resource)swapChain.BackBuffer;
        }

        /// <summary>Writes subresource 0 of a 32-bit RGBA or BGRA 2D texture to an image file.</summary>
        public static void SaveTextureToFile(DeviceContext context, Resource resource, ImageFileFormat format, string fileName)
        {
            // Only a Texture2D is accepted; any other resource fails this cast. Only subresource 0
            // is written, and a format other than the two R8G8B8A8 ones is copied as BGRA, whereas
            // D3DX11 converts from the texture's own format.
            Texture2DDescription desc = ((Texture2D)resource).Description;
            bool rgba = desc.Format == Format.R8G8B8A8_UNorm || desc.Format == Format.R8G8B8A8_UNorm_SRGB;
            byte[] src = resource.Subresources[0];
            using (Bitmap bitmap = new Bitmap(desc.Width, desc.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb))
            {
                BitmapData bits = bitmap.LockBits(new Rectangle(0, 0, desc.Width, desc.Height), ImageLockMode.WriteOnly, bitmap.PixelFormat);
                byte[] dst = new byte[bits.Stride * desc.Height];
                for (int i = 0; i + 3 < Math.Min(src.Length, dst.Length); i += 4)
                {
                    dst[i] = src[i + (rgba ? 2 : 0)]; dst[i + 1] = src[i + 1]; dst[i + 2] = src[i + (rgba ? 0 : 2)]; dst[i + 3] = src[i + 3];
                }
                Marshal.Copy(dst, 0, bits.Scan0, dst.Length);
                bitmap.UnlockBits(bits);
                bitmap.Save(fileName, format == ImageFileFormat.Png ? ImageFormat.Png : format == ImageFileFormat.Bmp ? ImageFormat.Bmp : ImageFormat.Jpeg);
            }
        }
    }

    public class Buffer : Resource
    {
        public Buffer(Device device, BufferDescription description) : this(device, null, description) { }

        public Buffer(Device device, DataStream data, BufferDescription description) : base(device)
        {
            Description = description;
            Init(1, null, null, null);
            Subresources[0] = new byte[description.SizeInBytes];
            if (data != null)
                Array.Copy(data.Bytes, Subresources[0], Math.Min(data.Bytes.Length, description.SizeInBytes));
        }

        public BufferDescription Description { get; private set; }
    }

    public class Texture1D : Resource
    {
        public Texture1D(Device device, Texture1DDescription description, DataStream[] data) : base(device)
        {
            Description = description;
            Init(description.ArraySize * Math.Max(1, description.MipLevels), data, null, null);
        }

        public Texture1DDescription Description { get; private set; }
    }

    public class Texture2D : Resource
    {
        public Texture2D(Device device, Texture2DDescription description) : this(device, description, (DataRectangle[])null) { }

        public Texture2D(Device device, Texture2DDescription description, DataRectangle data) : this(device, description, new[] { data }) { }

        public Texture2D(Device device, Texture2DDescription description, DataRectangle[] data) : base(device)
        {
            Description = description;
            // A MipLevels of 0 gives one subresource per array slice here, as in Texture1D,
            // whereas Direct3D 11 takes 0 to mean a full mip chain.
            Init(description.ArraySize * Math.Max(1, description.MipLevels),
                data == null ? null : Array.ConvertAll(data, r => r.Data),
                data == null ? null : Array.ConvertAll(data, r => r.Pitch), null);
        }

        public Texture2DDescription Description { get; private set; }
    }

    public class Texture3D : Resource
    {
        public Texture3D(Device device, Texture3DDescription description, DataBox[] data) : base(device)
        {
            Description = description;
            Init(Math.Max(1, description.MipLevels), Array.ConvertAll(data, b => b.Data),
                Array.ConvertAll(data, b => b.RowPitch), Array.ConvertAll(data, b => b.SlicePitch));
        }

        public Texture3DDescription Description { get; private set; }
    }
}
