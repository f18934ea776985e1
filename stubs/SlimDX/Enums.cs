// Stand-in for SlimDX.Direct3D11 enums: the members ThreeD uses, with the real D3D11 numbers.
using System;

namespace SlimDX.Direct3D11
{
    public enum DriverType { Unknown = 0, Hardware = 1, Reference = 2, Null = 3, Software = 4, Warp = 5 }
    /// <summary>
    /// Only None is defined here. SlimDX also has flags such as Debug and SingleThreaded, so code
    /// that asks for them does not build against this stub.
    /// </summary>
    [Flags] public enum DeviceCreationFlags { None = 0 }
    public enum FeatureLevel { Level_9_1 = 0x9100, Level_9_2 = 0x9200, Level_9_3 = 0x9300, Level_10_0 = 0xA000, Level_10_1 = 0xA100, Level_11_0 = 0xB000 }
    public enum ResourceUsage { Default = 0, Immutable = 1, Dynamic = 2, Staging = 3 }
    [Flags] public enum BindFlags { None = 0, VertexBuffer = 0x1, IndexBuffer = 0x2, ConstantBuffer = 0x4, ShaderResource = 0x8, StreamOutput = 0x10, RenderTarget = 0x20, DepthStencil = 0x40 }
    [Flags] public enum CpuAccessFlags { None = 0, Write = 0x10000, Read = 0x20000 }
    [Flags] public enum ResourceOptionFlags { None = 0, TextureCube = 0x4, RawBuffer = 0x20 }
    public enum MapMode { Read = 1, Write = 2, ReadWrite = 3, WriteDiscard = 4, WriteNoOverwrite = 5 }
    [Flags] public enum MapFlags { None = 0 }
    public enum ShaderResourceViewDimension
    {
        Unknown = 0, Buffer = 1, Texture1D = 2, Texture1DArray = 3, Texture2D = 4, Texture2DArray = 5,
        Texture2DMultisampled = 6, Texture2DMultisampledArray = 7, Texture3D = 8, TextureCube = 9,
        TextureCubeArray = 10, ExtendedBuffer = 11
    }
    [Flags] public enum ShaderResourceViewExtendedBufferFlags { None = 0, RawData = 1 }
    public enum DepthStencilViewDimension { Unknown = 0, Texture1D = 1, Texture1DArray = 2, Texture2D = 3, Texture2DArray = 4, Texture2DMultisampled = 5, Texture2DMultisampledArray = 6 }
    [Flags] public enum DepthStencilViewFlags { None = 0 }
    [Flags] public enum DepthStencilClearFlags { Depth = 1, Stencil = 2 }
    public enum PrimitiveTopology
    {
        Undefined = 0, PointList = 1, LineList = 2, LineStrip = 3, TriangleList = 4, TriangleStrip = 5,
        LineListWithAdjacency = 10, LineStripWithAdjacency = 11, TriangleListWithAdjacency = 12,
        TriangleStripWithAdjacency = 13, PatchListWith1ControlPoints = 33
    }
    public enum InputClassification { PerVertexData = 0, PerInstanceData = 1 }
    public enum CullMode { None = 1, Front = 2, Back = 3 }
    public enum FillMode { Wireframe = 2, Solid = 3 }
    public enum Comparison { Never = 1, Less = 2, Equal = 3, LessEqual = 4, Greater = 5, NotEqual = 6, GreaterEqual = 7, Always = 8 }
    public enum StencilOperation { Keep = 1, Zero = 2, Replace = 3 }
    public enum DepthWriteMask { Zero = 0, All = 1 }
    public enum BlendOption { Zero = 1, One = 2, SourceAlpha = 5, InverseSourceAlpha = 6 }
    public enum BlendOperation { Add = 1 }
    [Flags] public enum ColorWriteMaskFlags { Red = 1, Green = 2, Blue = 4, Alpha = 8, All = 15 }
    /// <summary>
    /// SlimDX also defines Dds and other file formats, which are missing here.
    /// </summary>
    public enum ImageFileFormat { Bmp = 0, Jpg = 1, Png = 3 }
}
