// Stand-in for SlimDX.Direct3D11 Device, views, state objects, shaders and input layouts. No GPU is rebuilt:
// every device, hardware or DriverType.Null, is made as D3D11's device without render capability is: it holds
// resources, views, shaders and states, and its draws rasterize nothing. It reports feature level 11_0.
using System;
using SlimDX.D3DCompiler;
using SlimDX.DXGI;

namespace SlimDX.Direct3D11
{
    public class Device : ComObject
    {
        public Device(DriverType driverType, DeviceCreationFlags flags, params FeatureLevel[] featureLevels)
        {
            // The first requested level is taken as is. D3D11 instead takes the first level in the
            // array that the adapter supports and fails when there is none. driverType and flags
            // are ignored.
            FeatureLevel = featureLevels.Length > 0 ? featureLevels[0] : FeatureLevel.Level_11_0;
            ImmediateContext = new DeviceContext(this);
        }

        public FeatureLevel FeatureLevel { get; private set; }
        public DeviceContext ImmediateContext { get; private set; }

        public static FeatureLevel GetSupportedFeatureLevel()
        {
            return FeatureLevel.Level_11_0;
        }

        public static void CreateWithSwapChain(DriverType driverType, DeviceCreationFlags flags, FeatureLevel[] featureLevels,
            SwapChainDescription swapChainDescription, out Device device, out SwapChain swapChain)
        {
            device = new Device(driverType, flags, featureLevels);
            swapChain = new SwapChain(device, swapChainDescription);
        }
    }

    public struct ShaderResourceViewDescription
    {
        public Format Format { get; set; }
        public ShaderResourceViewDimension Dimension { get; set; }
        public int MipLevels { get; set; }
        public int MostDetailedMip { get; set; }
        public int ArraySize { get; set; }
        public int FirstArraySlice { get; set; }
        public int First2DArrayFace { get; set; }
        public int CubeCount { get; set; }
        public int FirstElement { get; set; }
        public int ElementCount { get; set; }
        public int ElementWidth { get; set; }
        public ShaderResourceViewExtendedBufferFlags Flags { get; set; }
    }

    public struct DepthStencilViewDescription
    {
        public Format Format { get; set; }
        public DepthStencilViewDimension Dimension { get; set; }
        public DepthStencilViewFlags Flags { get; set; }
        public int MipSlice { get; set; }
        public int FirstArraySlice { get; set; }
        public int ArraySize { get; set; }
    }

    public abstract class ResourceView : ComObject
    {
        /// <summary>
        /// No view checks the resource's bind flags, while D3D11 fails to create a render target,
        /// shader resource or depth stencil view over a resource made without the matching bind
        /// flag.
        /// </summary>
        protected ResourceView(Device device, Resource resource)
        {
            Device = device;
            Resource = resource;
        }

        public Device Device { get; private set; }
        public Resource Resource { get; private set; }
    }

    public class ShaderResourceView : ResourceView
    {
        public ShaderResourceView(Device device, Resource resource) : base(device, resource) { }

        public ShaderResourceView(Device device, Resource resource, ShaderResourceViewDescription description) : base(device, resource)
        {
            Description = description;
        }

        public ShaderResourceViewDescription Description { get; private set; }
    }

    public class RenderTargetView : ResourceView
    {
        public RenderTargetView(Device device, Resource resource) : base(device, resource) { }
    }

    public class DepthStencilView : ResourceView
    {
        public DepthStencilView(Device device, Resource resource, DepthStencilViewDescription description) : base(device, resource)
        {
            Description = description;
        }

        public DepthStencilViewDescription Description { get; private set; }
    }

    public struct RasterizerStateDescription
    {
        public CullMode CullMode { get; set; }
        public FillMode FillMode { get; set; }
        public int DepthBias { get; set; }
        public float DepthBiasClamp { get; set; }
        public float SlopeScaledDepthBias { get; set; }
        public bool IsAntialiasedLineEnabled { get; set; }
        public bool IsDepthClipEnabled { get; set; }
        public bool IsFrontCounterclockwise { get; set; }
        public bool IsMultisampleEnabled { get; set; }
        public bool IsScissorEnabled { get; set; }
    }

    public struct DepthStencilOperationDescription
    {
        public Comparison Comparison { get; set; }
        public StencilOperation DepthFailOperation { get; set; }
        public StencilOperation FailOperation { get; set; }
        public StencilOperation PassOperation { get; set; }
    }

    public struct DepthStencilStateDescription
    {
        public DepthStencilOperationDescription BackFace { get; set; }
        public DepthStencilOperationDescription FrontFace { get; set; }
        public Comparison DepthComparison { get; set; }
        public DepthWriteMask DepthWriteMask { get; set; }
        public bool IsDepthEnabled { get; set; }
        public bool IsStencilEnabled { get; set; }
        public byte StencilReadMask { get; set; }
        public byte StencilWriteMask { get; set; }
    }

    public struct RenderTargetBlendDescription
    {
        public bool BlendEnable { get; set; }
        public BlendOperation BlendOperation { get; set; }
        public BlendOperation BlendOperationAlpha { get; set; }
        public BlendOption SourceBlend { get; set; }
        public BlendOption DestinationBlend { get; set; }
        public BlendOption SourceBlendAlpha { get; set; }
        public BlendOption DestinationBlendAlpha { get; set; }
        public ColorWriteMaskFlags RenderTargetWriteMask { get; set; }
    }

    public class BlendStateDescription
    {
        private readonly RenderTargetBlendDescription[] m_renderTargets = new RenderTargetBlendDescription[8];

        public RenderTargetBlendDescription[] RenderTargets { get { return m_renderTargets; } }
    }

    public class RasterizerState : ComObject
    {
        public RasterizerStateDescription Description { get; private set; }

        /// <summary>
        /// Stores the description unchecked and makes a new object on every call. D3D11 rejects
        /// invalid fields, such as the fill and cull modes of 0 in a default description, and
        /// returns the same state object for a description it has already seen.
        /// </summary>
        public static RasterizerState FromDescription(Device device, RasterizerStateDescription description)
        {
            return new RasterizerState { Description = description };
        }
    }

    public class DepthStencilState : ComObject
    {
        public DepthStencilStateDescription Description { get; private set; }

        /// <summary>
        /// As with RasterizerState, every call makes a new object and no field is checked.
        /// </summary>
        public static DepthStencilState FromDescription(Device device, DepthStencilStateDescription description)
        {
            return new DepthStencilState { Description = description };
        }
    }

    public class BlendState : ComObject
    {
        public RenderTargetBlendDescription[] RenderTargets { get; private set; }

        public static BlendState FromDescription(Device device, BlendStateDescription description)
        {
            return new BlendState { RenderTargets = (RenderTargetBlendDescription[])description.RenderTargets.Clone() };
        }
    }

    public abstract class DeviceChild : ComObject
    {
        protected DeviceChild(Device device, ShaderBytecode bytecode)
        {
            Device = device;
            Bytecode = bytecode;
        }

        public Device Device { get; private set; }
        internal ShaderBytecode Bytecode { get; private set; }
    }

    public class VertexShader : DeviceChild { public VertexShader(Device device, ShaderBytecode bytecode) : base(device, bytecode) { } }
    public class HullShader : DeviceChild { public HullShader(Device device, ShaderBytecode bytecode) : base(device, bytecode) { } }
    public class DomainShader : DeviceChild { public DomainShader(Device device, ShaderBytecode bytecode) : base(device, bytecode) { } }
    public class PixelShader : DeviceChild { public PixelShader(Device device, ShaderBytecode bytecode) : base(device, bytecode) { } }
    public class ComputeShader : DeviceChild { public ComputeShader(Device device, ShaderBytecode bytecode) : base(device, bytecode) { } }

    public class GeometryShader : DeviceChild
    {
        public GeometryShader(Device device, ShaderBytecode bytecode) : base(device, bytecode) { }

        public GeometryShader(Device device, ShaderBytecode bytecode, StreamOutputElement[] elements, int[] bufferedStrides, int rasterizedStream)
            : base(device, bytecode)
        {
            StreamOutputElements = elements;
            BufferedStrides = bufferedStrides;
        }

        public StreamOutputElement[] StreamOutputElements { get; private set; }
        public int[] BufferedStrides { get; private set; }
    }

    public struct StreamOutputElement
    {
        public StreamOutputElement(int stream, string semanticName, int semanticIndex, int startComponent, int componentCount, int outputSlot)
        {
            Stream = stream; SemanticName = semanticName; SemanticIndex = semanticIndex;
            StartComponent = startComponent; ComponentCount = componentCount; OutputSlot = outputSlot;
        }

        public int Stream, SemanticIndex, StartComponent, ComponentCount, OutputSlot;
        public string SemanticName;
    }

    public struct InputElement
    {
        public const int AppendAligned = -1;

        public InputElement(string name, int index, Format format, int offset, int slot)
            : this(name, index, format, offset, slot, InputClassification.PerVertexData, 0) { }

        public InputElement(string name, int index, Format format, int offset, int slot, InputClassification slotClass, int stepRate)
        {
            SemanticName = name; SemanticIndex = index; Format = format; AlignedByteOffset = offset;
            Slot = slot; Classification = slotClass; InstanceDataStepRate = stepRate;
        }

        public string SemanticName;
        public int SemanticIndex, AlignedByteOffset, Slot, InstanceDataStepRate;
        public Format Format;
        public InputClassification Classification;
    }

    public class InputLayout : ComObject
    {
        /// <summary>
        /// The signature is ignored, so the elements are never matched against the shader's inputs.
        /// D3D11 fails to create a layout that lacks an input the shader reads.
        /// </summary>
        public InputLayout(Device device, ShaderSignature shaderSignature, InputElement[] elements)
        {
            Elements = elements;
        }

        public InputLayout(Device device, byte[] shaderBytecodeWithInputSignature, InputElement[] elements)
        {
            Elements = elements;
        }

        public InputElement[] Elements { get; private set; }
    }

    public struct VertexBufferBinding
    {
        public VertexBufferBinding(Buffer buffer, int stride, int offset) : this()
        {
            Buffer = buffer; Stride = stride; Offset = offset;
        }

        public Buffer Buffer { get; set; }
        public int Stride { get; set; }
        public int Offset { get; set; }
    }

    public struct StreamOutputBufferBinding
    {
        public StreamOutputBufferBinding(Buffer buffer, int offset) : this()
        {
            Buffer = buffer; Offset = offset;
        }

        public Buffer Buffer { get; set; }
        public int Offset { get; set; }
    }

    public struct Viewport
    {
        public Viewport(float x, float y, float width, float height) : this()
        {
            X = x; Y = y; Width = width; Height = height; MaxZ = 1.0f;
        }

        public float X { get; set; }
        public float Y { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
        public float MinZ { get; set; }
        public float MaxZ { get; set; }
    }
}
