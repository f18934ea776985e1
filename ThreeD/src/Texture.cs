using System;
using System.Collections.Generic;
using SlimDX;
using SlimDX.Direct3D11;
using SlimDX.DXGI;
using Buffer = SlimDX.Direct3D11.Buffer;
using Device = SlimDX.Direct3D11.Device;

namespace ThreeD
{
    /// <summary>
    /// A general texture class
    /// </summary>
    public class Texture
    {
        private Device m_device;
        private SlimDX.Direct3D11.ShaderResourceView m_resource;
        private int m_sizeInBytes;

        /// <summary>
        /// Creates a two-dimensional texture
        /// </summary>
        /// <param name="device">Device to create this texture on</param>
        /// <param name="data">Texels for this texture</param>
        /// <param name="widthInTexels">Width, in texels, of this texture</param>
        /// <param name="heightInTexels">Height, in texels, of this texture</param>
        /// <param name="format">Texel format of this texture</param>
        public Texture(Device device, Array data, int widthInTexels, int heightInTexels, PixelFormat format)
        {
            m_device = device;
            // This holds the element count of data, which equals bytes only for byte arrays.
            m_sizeInBytes = data.Length;

            Texture2DDescription desc = new Texture2DDescription()
            {
                ArraySize = 1,
                BindFlags = BindFlags.ShaderResource,
                CpuAccessFlags = CpuAccessFlags.None,
                Format = format.GetFormat(),
                Height = heightInTexels,
                Width = widthInTexels,
                MipLevels = 1,
                OptionFlags = ResourceOptionFlags.None,
                SampleDescription = new SampleDescription(1, 0),
                Usage = ResourceUsage.Default
            };
            
            using (DataStream stream = new DataStream(data, true, false))
            {
                // Rows are taken as tightly packed, e.g. 256 texels of a 4-byte format give a
                // 1024-byte pitch, so data must hold no row padding.
                int rowPitch = format.GetBytesPerPixel() * widthInTexels;
                DataRectangle rect = new DataRectangle(rowPitch, stream);
                using (Texture2D texture = new Texture2D(device, desc, rect))
                {
                    m_resource = new ShaderResourceView(device, texture);
                }
            }
        }

        /// <summary>
        /// Creates a general one-dimensional texture.  Depending on
        /// the settings in the TextureDesc1D object, the result of this
        /// method can be a one-dimensional texture, a one-dimensional
        /// texture array, and/or a one-dimensional mipmapped texture.
        /// </summary>
        /// <param name="device">Device to create this texture on</param>
        /// <param name="data">Texture texels</param>
        /// <param name="desc1D">Description of texture to create</param>
        public Texture(Device device, Array data, TextureDesc1D desc1D)
        {
            m_device = device;
            m_sizeInBytes = data.Length;

            // The view dimension decides which view fields are filled in below; other dimensions
            // leave those fields at default.
            ShaderResourceViewDimension srvType = (ShaderResourceViewDimension)desc1D.SRVDimension;

            Texture1DDescription desc = new Texture1DDescription()
            {
                ArraySize = desc1D.ArraySize,
                BindFlags = BindFlags.ShaderResource,
                CpuAccessFlags = CpuAccessFlags.None,
                Format = (Format)desc1D.Format,
                Width = desc1D.Width,
                MipLevels = desc1D.MipLevels,
                OptionFlags = ResourceOptionFlags.None,
                Usage = ResourceUsage.Default
            };

            // Want to create: numArraySlices * numMips many DataStreams
            int numMipMaps = desc1D.MipLevels;
            // Running offset into data. Subresources are read in array-major, mip-minor order
            // (slice 0 mips 0..n, then slice 1), which is the order Direct3D expects for initial
            // data.
            int index = 0;

            // Figure out how many bytes each texel is so we know how to pitch our texture
            float bytesPerTexel = GetBytesPerPixel(desc.Format);
            // One stream per subresource; they stay alive until the texture has been created, then
            // are disposed at the end.
            List<DataStream> datastreams = new List<DataStream>(desc1D.ArraySize * numMipMaps);
            
            // For each slice of our array
            for (int i = 0; i < desc1D.ArraySize; ++i)
            {
                int width = desc1D.Width;

                // For each mip level in this texture
                for (int j = 0; j < numMipMaps; ++j)
                {
                    // Create a DataStream that contains this texture (array index i, mip level j)
                    int rowPitch = (int)(bytesPerTexel * width);

                    // Each subresource is copied into its own buffer, so data must hold every
                    // slice and mip back to back or Array.Copy throws.
                    byte[] temp = new byte[rowPitch];
                    Array.Copy(data, index, temp, 0, rowPitch);

                    DataStream stream = new DataStream(temp, true, false);
                    datastreams.Add(stream);
                    
                    // "right shift" width if we have multiple mipmaps
                    width >>= 1;

                    // Width here is not clamped to 1, so a mip chain longer than log2(width)+1
                    // yields zero-length subresources.
                    index += rowPitch;
                }
            }
            
            // Create the texture
            using (Texture1D texture = new Texture1D(device, desc, datastreams.ToArray()))
            {
                ShaderResourceViewDescription srvDesc = new ShaderResourceViewDescription()
                {
                    ArraySize = desc1D.ArraySize,
                    Format = (Format)desc1D.SRVFormat,
                    Dimension = (ShaderResourceViewDimension)desc1D.SRVDimension,
                    MipLevels = desc1D.MipLevels
                };

                // Check to see what type of shader resource dimension we are using
                if (srvType == ShaderResourceViewDimension.Texture1D)
                {
                    srvDesc.MostDetailedMip = desc1D.SRVMostDetailedMip;
                }
                else if (srvType == ShaderResourceViewDimension.Texture1DArray)
                {
                    srvDesc.MostDetailedMip = desc1D.SRVMostDetailedMip;
                    srvDesc.FirstArraySlice = desc1D.SRVFirstArraySlice;
                }

                // Create our resource view
                m_resource = new ShaderResourceView(device, texture, srvDesc);
            }
            // Streams are disposed only after texture creation has taken their contents; if
            // creation throws, they are left for the collector.
            foreach (DataStream stream in datastreams)
            {
                stream.Dispose();
            }
        }

        /// <summary>
        /// Creates a general two-dimensional texture.  Depending on
        /// the settings in the TextureDesc2D object, the result of this
        /// method can be: a two-dimensional texture, a two-dimensional
        /// multi-sampled texture, a two-dimensional texture array, a 
        /// cube texture, a two-dimensional mipmapped texture, and/or a 
        /// combination of the previous types. 
        /// </summary>
        /// <param name="device">Device to create this texture on</param>
        /// <param name="data">Texture texels</param>
        /// <param name="desc2D">Description of texture to create</param>
        public Texture(Device device, Array data, TextureDesc2D desc2D)
        {
            m_device = device;
            m_sizeInBytes = data.Length;

            ShaderResourceViewDimension srvType = (ShaderResourceViewDimension)desc2D.SRVDimension;
            
            Texture2DDescription desc = new Texture2DDescription()
            {
                ArraySize = desc2D.ArraySize,
                BindFlags = BindFlags.ShaderResource,
                CpuAccessFlags = CpuAccessFlags.None,
                Format = (Format)desc2D.Format,
                Height = desc2D.Height,
                Width = desc2D.Width,
                MipLevels = desc2D.MipLevels,
                OptionFlags = ResourceOptionFlags.None,
                SampleDescription = new SampleDescription(desc2D.SampleCount, desc2D.SampleQuality),
                Usage = ResourceUsage.Default
            };

            // If this is a cube or a cube array, we need to turn on the TextureCube
            // option
            if (srvType == ShaderResourceViewDimension.TextureCube ||
                srvType == ShaderResourceViewDimension.TextureCubeArray)
            {
                // Cube views require the resource to be flagged as a cube; the array size must
                // then be a multiple of 6.
                desc.OptionFlags = ResourceOptionFlags.TextureCube;
            }

            // Want to create: numArraySlices * numMips many DataRectangles
            int numMipMaps = desc2D.MipLevels;
            // Offset into data, advanced by each subresource size; layout is cube, then face or
            // slice, then mip.
            int index = 0;

            // Figure out how many bytes each texel is so we know how to pitch our texture
            float bytesPerTexel = GetBytesPerPixel(desc.Format);
            bool blockCompressed = IsBlockCompressed(desc.Format);

            List<DataRectangle> rects = new List<DataRectangle>(desc2D.ArraySize * numMipMaps);
            List<DataStream> datastreams = new List<DataStream>();

            // cubeArraySize is the number of texture cubes in our texture array.
            // texCubeSize is the number of array slices in each texture cube.
            // e.g. if we have 4 cubes in our texture, cubeArraySize = 4 and
            // texCubeSize is 6.
            int cubeArraySize = 1;
            // Without a cube array the outer loop runs once and the inner loop covers every array
            // slice.
            int texCubeSize = desc2D.ArraySize;
            if (srvType == ShaderResourceViewDimension.TextureCubeArray)
            {
                cubeArraySize = desc2D.SRVNumCubes;
                // e.g. 24 slices and 4 cubes give 6 faces per cube. An array size that is not a
                // multiple of SRVNumCubes drops the remainder slices, and zero cubes throws a
                // divide-by-zero.
                texCubeSize = desc2D.ArraySize / cubeArraySize;
            }

            // for each cube in our texture cube
            for (int q = 0; q < cubeArraySize; ++q)
            {
                // for each array slice in our cube (or for each texture)
                for (int i = 0; i < texCubeSize; ++i)
                {
                    int width = desc2D.Width;
                    int height = desc2D.Height;

                    // For each mip level in this texture
                    for (int j = 0; j < numMipMaps; ++j)
                    {
                        // Create a DataStream that contains this texture (array index i, mip level j)
                        int rowPitch = blockCompressed
                            ? (int)(bytesPerTexel * 16) * ((width + 3) / 4) * ((height + 3) / 4)
                            : (int)(bytesPerTexel * width * height);

                        // Despite the name, this is the whole mip surface: e.g. 64x64 at 4 bytes
                        // is 16384 bytes, and BC1 at 0.5 bytes is 2048.
                        byte[] temp = new byte[rowPitch];
                        Array.Copy(data, index, temp, 0, rowPitch);

                        // Get one-dimensional row length
                        int pitchWidth = 0;
                        // Block-compressed formats are pitched by rows of 4x4 blocks; otherwise,
                        // below one byte per texel the pitch falls back to width.
                        if (blockCompressed)
                        {
                            pitchWidth = (int)(bytesPerTexel * 16) * ((width + 3) / 4);
                        }
                        else if (bytesPerTexel < 1)
                        {
                            pitchWidth = width;
                        }
                        else
                        {
                            pitchWidth = (int)(bytesPerTexel * width);
                        }

                        DataStream stream = new DataStream(temp, true, false);
                        DataRectangle rect = new DataRectangle(pitchWidth, stream);
                        rects.Add(rect);
                        datastreams.Add(stream);

                        // "right shift" width and height if we have multiple mipmaps
                        width >>= 1;
                        // Dimensions halve per level and clamp at 1, e.g. 8x2 goes to 4x1 then
                        // 2x1.
                        height >>= 1;

                        // Minimum values for width and height at mip level
                        if (width == 0) width = 1;
                        if (height == 0) height = 1;

                        index += rowPitch;
                    }
                }
            }

            // Create the texture
            using (Texture2D texture = new Texture2D(device, desc, rects.ToArray()))
            {
                // ArraySize and MipLevels are copied from the description in every case; the
                // branches below add only the fields each dimension uses.
                ShaderResourceViewDescription srvDesc = new ShaderResourceViewDescription()
                {
                    ArraySize = desc2D.ArraySize,
                    Format = (Format)desc2D.SRVFormat,
                    Dimension = (ShaderResourceViewDimension)desc2D.SRVDimension,
                    MipLevels = desc2D.MipLevels
                };

                // Check to see what type of shader resource dimension we are using
                if (srvType == ShaderResourceViewDimension.Texture2D)
                {
                    srvDesc.MostDetailedMip = desc2D.SRVMostDetailedMip;
                }
                else if (srvType == ShaderResourceViewDimension.Texture2DArray ||
                    srvType == ShaderResourceViewDimension.TextureCube)
                {
                    srvDesc.MostDetailedMip = desc2D.SRVMostDetailedMip;
                    srvDesc.FirstArraySlice = desc2D.SRVFirstArraySlice;
                }
                else if (srvType == ShaderResourceViewDimension.Texture2DMultisampled)
                {
                    // No other values need to be set
                }
                else if (srvType == ShaderResourceViewDimension.Texture2DMultisampledArray)
                {
                    srvDesc.FirstArraySlice = desc2D.SRVFirstArraySlice;
                }
                else if (srvType == ShaderResourceViewDimension.TextureCubeArray)
                {
                    srvDesc.MostDetailedMip = desc2D.SRVMostDetailedMip;
                    // For cube arrays the first face and cube count come from the description
                    // instead of FirstArraySlice.
                    srvDesc.First2DArrayFace = desc2D.SRVFirst2DArrayFace;
                    srvDesc.CubeCount = desc2D.SRVNumCubes;
                }
                
                // Create our resource view
                m_resource = new ShaderResourceView(device, texture, srvDesc);
            }
            // Streams are released once the texture holds its own copy of the initial data.
            foreach (DataStream stream in datastreams)
            {
                stream.Dispose();
            }
        }
        
        /// <summary>
        /// Creates a three-dimensional texture.  Depending on
        /// the settings in the TextureDesc3D object, the result of this
        /// method can be: a three-dimensional texture and/or a 
        /// three-dimensional mipmapped texture.  And/or a combination
        /// of the first two options. 
        /// </summary>
        /// <param name="device">Device to create this texture on</param>
        /// <param name="data">Texture texels</param>
        /// <param name="desc3D">Description of texture to create</param>
        public Texture(Device device, Array data, TextureDesc3D desc3D)
        {
            m_device = device;
            m_sizeInBytes = data.Length;
            
            Texture3DDescription desc = new Texture3DDescription()
            {
                BindFlags = BindFlags.ShaderResource,
                CpuAccessFlags = CpuAccessFlags.None,
                Depth = desc3D.Depth,
                Format = (Format)desc3D.Format,
                Height = desc3D.Height,
                Width = desc3D.Width,
                MipLevels = desc3D.MipLevels,
                OptionFlags = ResourceOptionFlags.None,
                Usage = ResourceUsage.Default
            };

            // Want to create: numMips many DataBoxes
            int numMipMaps = desc3D.MipLevels;
            // A 3D texture has no array slices, so there is exactly one box per mip level.
            List<DataBox> databoxes = new List<DataBox>(numMipMaps);
            int index = 0;
            
            // Represent our 3D texture as a 1D array of 2D "slices"
            int width = desc3D.Width;
            int height = desc3D.Height;
            int depth = desc3D.Depth;

            // Figure out how many bytes each texel is so we know how to pitch our volume texture
            float bytesPerTexel = GetBytesPerPixel(desc.Format);
            List<DataStream> datastreams = new List<DataStream>();
            
            // For each mip level in this texture
            for (int j = 0; j < numMipMaps; ++j)
            {
                // Create a DataStream that contains this texture (mip level j)
                int rowPitch = (int)(bytesPerTexel * width * height * depth); 

                byte[] temp = new byte[rowPitch];
                Array.Copy(data, index, temp, 0, rowPitch);

                DataStream stream = new DataStream(temp, true, false);

                int pitchWidth = 0;
                if (bytesPerTexel < 1)
                {
                    pitchWidth = width;
                }
                else
                {
                    pitchWidth = (int)(bytesPerTexel * width);
                }

                // The slice pitch is the row pitch times the height, with no padding between rows
                // or slices.
                int slicePitch = pitchWidth * height;
                DataBox box = new DataBox(pitchWidth, slicePitch, stream);

                databoxes.Add(box);
                datastreams.Add(stream);
                
                // "right shift" width, height, and depth if we have multiple mipmaps
                width >>= 1;
                height >>= 1;
                depth >>= 1;

                // Minimum values for width, height, and depth at mip level
                if (width == 0) width = 1;
                if (height == 0) height = 1;
                if (depth == 0) depth = 1;

                // The next mip follows directly after this one in data.
                index += rowPitch;
            }
            
            // Create the texture
            using (Texture3D texture = new Texture3D(device, desc, databoxes.ToArray()))
            {
                // Only format, dimension and mip count are set, so the view starts at mip 0.
                ShaderResourceViewDescription srvDesc = new ShaderResourceViewDescription()
                {
                    Format = (Format)desc3D.SRVFormat,
                    Dimension = (ShaderResourceViewDimension)desc3D.SRVDimension,
                    MipLevels = desc3D.MipLevels
                };

                // Create our resource view
                m_resource = new ShaderResourceView(device, texture, srvDesc);
            }

            foreach (DataStream stream in datastreams)
            {
                stream.Dispose();
            }
        }
        
        /// <summary>
        /// Creates an unstructured buffer containing structured elements,
        /// append/consume buffer, and/or a typed buffer. 
        /// </summary>
        /// <param name="device">Device to create this texture on</param>
        /// <param name="data">Texture texels</param>
        /// <param name="descBuffer">Description of buffer to create</param>
        public Texture(Device device, Array data, BufferDesc descBuffer)
        {
            m_device = device;
            m_sizeInBytes = data.Length;

            // The buffer size comes from ByteWidth, not from data; data must hold at least that
            // many bytes.
            BufferDescription desc = new BufferDescription()
            {
                SizeInBytes = descBuffer.ByteWidth,
                StructureByteStride = descBuffer.StructureByteStride,
                BindFlags = BindFlags.ShaderResource,
                CpuAccessFlags = CpuAccessFlags.None,
                OptionFlags = ResourceOptionFlags.None,
                Usage = ResourceUsage.Default
            };

            using (DataStream stream = new DataStream(data, true, false))
            {
                using (Buffer buffer = new Buffer(device, stream, desc))
                {
                    ShaderResourceViewDescription desc2 = new ShaderResourceViewDescription()
                    {
                        Format = (Format)descBuffer.SRVFormat,
                        Dimension = (ShaderResourceViewDimension)descBuffer.SRVDimension,
                        ElementCount = descBuffer.BufferSRVNumElements,
                        ElementWidth = descBuffer.BufferSRVElementWidth,
                    };
                    // An unknown view format is replaced with R8_UInt, so a typed view is always
                    // given a concrete format.
                    if (desc2.Format == Format.Unknown) desc2.Format = Format.R8_UInt;
                    m_resource = new ShaderResourceView(device, buffer, desc2);
                }
            }
        }

        /// <summary>
        /// Creates an extended buffer that allows raw views.
        /// </summary>
        /// <param name="device">Device to create this texture on</param>
        /// <param name="data">Texture texels</param>
        /// <param name="descBuffer">Description of buffer to create</param>
        public Texture(Device device, Array data, BufferExDesc descBuffer)
        {
            m_device = device;
            m_sizeInBytes = data.Length;

            BufferDescription desc = new BufferDescription()
            {
                SizeInBytes = descBuffer.ByteWidth,
                StructureByteStride = descBuffer.StructureByteStride,
                BindFlags = BindFlags.ShaderResource,
                CpuAccessFlags = CpuAccessFlags.None,
                OptionFlags = ResourceOptionFlags.RawBuffer,
                Usage = ResourceUsage.Default
            };

            using (DataStream stream = new DataStream(data, true, false))
            {
                using (Buffer buffer = new Buffer(device, stream, desc))
                {
                    ShaderResourceViewDescription desc2 = new ShaderResourceViewDescription()
                    {
                        Format = (Format)descBuffer.SRVFormat,
                        Dimension = (ShaderResourceViewDimension)descBuffer.SRVDimension,
                        FirstElement = descBuffer.SRVFirstElement,
                        ElementCount = descBuffer.SRVNumElements,
                        Flags = (ShaderResourceViewExtendedBufferFlags)descBuffer.SRVFlags
                    };
                    // When no format is given, raw views take the 32-bit typeless format they need;
                    // other views fall back to R8_UInt as the plain buffer constructor does.
                    if (desc2.Format == Format.Unknown) desc2.Format = (desc2.Flags & ShaderResourceViewExtendedBufferFlags.RawData) != 0 ? Format.R32_Typeless : Format.R8_UInt;
                    m_resource = new ShaderResourceView(device, buffer, desc2);
                }
            }
        }

        /// <summary>
        /// Returns the number of bytes per texel in this texture
        /// </summary>
        protected float GetBytesPerPixel(Format format)
        {
            // Any format not listed returns 0, which makes every size computed from it zero.
            float bytesPerTexel = 0;
            switch (format)
            {
                // 1 Byte Per Pixel (Block Compression)
                case Format.BC5_Typeless:
                // Block-compressed sizes are averages per texel over a 4x4 block, e.g. BC5 is 16
                // bytes per block, so 1 byte per texel.
                case Format.BC5_UNorm:
                case Format.BC5_SNorm:
                    bytesPerTexel = 1.0f;
                    break;

                // 1/2 Bytes Per Pixel (Block Compression)
                case Format.BC4_Typeless:
                case Format.BC4_UNorm:
                case Format.BC4_SNorm:
                    // BC4 is 8 bytes per 4x4 block, so half a byte per texel.
                    bytesPerTexel = 0.5f;
                    break;

                // 1 Byte Per Pixel (Block Compression)
                case Format.BC3_Typeless:
                case Format.BC3_UNorm:
                case Format.BC3_UNorm_SRGB:
                    bytesPerTexel = 1.0f;
                    break;

                // 1 Byte Per Pixel (Block Compression)
                case Format.BC2_Typeless:
                case Format.BC2_UNorm:
                case Format.BC2_UNorm_SRGB:
                    bytesPerTexel = 1.0f;
                    break;

                // 1/2 Bytes Per Pixel
                case Format.R1_UNorm:
                case Format.BC1_Typeless:
                case Format.BC1_UNorm:
                case Format.BC1_UNorm_SRGB:
                    // BC1 is 8 bytes per 4x4 block, so half a byte; R1 is one bit per texel but is
                    // counted as half a byte here.
                    bytesPerTexel = 0.5f;
                    break;

                // 1 Byte Per Pixel
                case Format.R8_Typeless:
                case Format.R8_UNorm:
                case Format.R8_UInt:
                case Format.R8_SNorm:
                case Format.R8_SInt:
                case Format.A8_UNorm:
                    bytesPerTexel = 1.0f;
                    break;

                // 2 Bytes Per Pixel
                case Format.R8G8_Typeless:
                case Format.R8G8_UNorm:
                case Format.R8G8_UInt:
                case Format.R8G8_SNorm:
                case Format.R8G8_SInt:
                case Format.R16_Typeless:
                case Format.R16_Float:
                case Format.D16_UNorm:
                case Format.R16_UNorm:
                case Format.R16_UInt:
                case Format.R16_SNorm:
                case Format.R16_SInt:
                case Format.B5G6R5_UNorm:
                case Format.B5G5R5A1_UNorm:
                    bytesPerTexel = 2.0f;
                    break;

                // 4 Bytes Per Pixel
                case Format.R10G10B10A2_Typeless:
                case Format.R10G10B10A2_UNorm:
                case Format.R10G10B10A2_UInt:
                case Format.R11G11B10_Float:
                case Format.R8G8B8A8_Typeless:
                case Format.R8G8B8A8_UNorm:
                case Format.R8G8B8A8_UNorm_SRGB:
                case Format.R8G8B8A8_UInt:
                case Format.R8G8B8A8_SNorm:
                case Format.R8G8B8A8_SInt:
                case Format.R16G16_Typeless:
                case Format.R16G16_Float:
                case Format.R16G16_UNorm:
                case Format.R16G16_UInt:
                case Format.R16G16_SNorm:
                case Format.R16G16_SInt:
                case Format.R32_Typeless:
                case Format.D32_Float:
                case Format.R32_Float:
                case Format.R32_UInt:
                case Format.R32_SInt:
                case Format.R24G8_Typeless:
                case Format.D24_UNorm_S8_UInt:
                case Format.R24_UNorm_X8_Typeless:
                case Format.X24_Typeless_G8_UInt:
                case Format.R9G9B9E5_SharedExponent:
                case Format.R8G8_B8G8_UNorm:
                case Format.G8R8_G8B8_UNorm:
                case Format.B8G8R8A8_UNorm:
                case Format.B8G8R8X8_UNorm:
                case Format.R10G10B10_XR_Bias_A2_UNorm:
                case Format.B8G8R8A8_Typeless:
                case Format.B8G8R8A8_UNorm_SRGB:
                case Format.B8G8R8X8_Typeless:
                case Format.B8G8R8X8_UNorm_SRGB:
                    bytesPerTexel = 4.0f;
                    break;

                // 8 Bytes Per Pixel
                case Format.R16G16B16A16_Typeless:
                case Format.R16G16B16A16_Float:
                case Format.R16G16B16A16_UNorm:
                case Format.R16G16B16A16_UInt:
                case Format.R16G16B16A16_SNorm:
                case Format.R16G16B16A16_SInt:
                case Format.R32G32_Typeless:
                case Format.R32G32_Float:
                case Format.R32G32_UInt:
                case Format.R32G32_SInt:
                case Format.R32G8X24_Typeless:
                case Format.D32_Float_S8X24_UInt:
                case Format.R32_Float_X8X24_Typeless:
                case Format.X32_Typeless_G8X24_UInt:
                    bytesPerTexel = 8.0f;
                    break;

                // 12 Bytes Per Pixel
                case Format.R32G32B32_Typeless:
                case Format.R32G32B32_Float:
                case Format.R32G32B32_UInt:
                case Format.R32G32B32_SInt:
                    bytesPerTexel = 12.0f;
                    break;

                // 16 Bytes Per Pixel
                case Format.R32G32B32A32_Typeless:
                case Format.R32G32B32A32_Float:
                case Format.R32G32B32A32_UInt:
                case Format.R32G32B32A32_SInt:
                    bytesPerTexel = 16.0f;
                    break;

                // 1 Byte Per Pixel (Block Compression)
                case Format.BC7_Typeless:
                case Format.BC7_UNorm:
                case Format.BC7_UNorm_SRGB:
                    bytesPerTexel = 1.0f;
                    break;

                // 1 Byte Per Pixel (Block Compression)
                case Format.BC6_Typeless:
                case Format.BC6_UFloat16:
                case Format.BC6_SFloat16:
                    bytesPerTexel = 1.0f;
                    break;
            }

            return bytesPerTexel;
        }

        /// <summary>
        /// Returns true if the format is stored in 4x4 compressed blocks
        /// </summary>
        private static bool IsBlockCompressed(Format format)
        {
            return (format >= Format.BC1_Typeless && format <= Format.BC5_SNorm) ||
                (format >= Format.BC6_Typeless && format <= Format.BC7_UNorm_SRGB);
        }

        /// <summary>
        /// Releases the texture resource
        /// </summary>
        public void Cleanup()
        {
            // Only the view is released; the texture and buffer were disposed right after the view
            // was made. Calling this twice is harmless.
            if (m_resource != null)
            {
                m_resource.Dispose();
                m_resource = null;
            }
        }

        /// <summary>
        /// Binds this texture as a shader resource view at the specified
        /// stage of the pipeline.
        /// </summary>
        /// <param name="stage">Pipeline stage to bind this texture</param>
        /// <param name="slot">Resource slot to bind this texture to</param>
        public void BindToPipeline(PipelineStage stage, int slot)
        {
            BindHelper(m_resource, stage, slot);
        }

        /// <summary>
        /// Unbinds this texture as a shader resource view from the specified
        /// stage of the pipeline.
        /// </summary>
        /// <param name="stage">Pipeline stage to bind this texture</param>
        /// <param name="slot">Resource slot to bind this texture to</param>
        public void Unbind(PipelineStage stage, int slot)
        {
            // Binding null clears the slot so the view is no longer referenced by that stage.
            BindHelper(null, stage, slot);
        }

        // <summary>
        // Performs the actual binding of a texture as a shader resource view to a stage
        // of the pipeline.
        // </summary>
        /// <param name="resource">View of resource to bind</param>
        /// <param name="stage">Stage of pipeline to bind this shader resource to</param>
        /// <param name="slot">Slot at this stage to bind this shader resource view too</param>
        private void BindHelper(ShaderResourceView resource, PipelineStage stage, int slot)
        {
            // Binding goes through the immediate context and so affects any later draw or dispatch
            // on this device. A stage not listed is ignored.
            DeviceContext ctx = m_device.ImmediateContext;
            switch (stage)
            {
                case PipelineStage.Vertex:
                    ctx.VertexShader.SetShaderResource(resource, slot);
                    break;
                case PipelineStage.Hull:
                    ctx.HullShader.SetShaderResource(resource, slot);
                    break;
                case PipelineStage.Domain:
                    ctx.DomainShader.SetShaderResource(resource, slot);
                    break;
                case PipelineStage.Geometry:
                    ctx.GeometryShader.SetShaderResource(resource, slot);
                    break;
                case PipelineStage.Pixel:
                    ctx.PixelShader.SetShaderResource(resource, slot);
                    break;
                case PipelineStage.Compute:
                    ctx.ComputeShader.SetShaderResource(resource, slot);
                    break;
            }
        }
    }
}
