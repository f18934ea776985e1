// Stand-in for SlimDX.Direct3D11.DeviceContext and its pipeline stages. Bindings are kept; copy, update,
// resolve and map work on the resources' bytes, and a render target clear fills its texture with the colour.
// Draws and depth clears rasterize nothing (no renderer is rebuilt).
using System;
using SlimDX.DXGI;

namespace SlimDX.Direct3D11
{
    public class CommonShaderStage<T> where T : class
    {
        private readonly ShaderResourceView[] m_resources = new ShaderResourceView[128];
        private readonly Buffer[] m_constantBuffers = new Buffer[14];
        private T m_shader;

        public void Set(T shader) { m_shader = shader; }
        public T Get() { return m_shader; }
        public void SetShaderResource(ShaderResourceView resourceView, int slot) { m_resources[slot] = resourceView; }
        public void SetConstantBuffer(Buffer constantBuffer, int slot) { m_constantBuffers[slot] = constantBuffer; }

        public ShaderResourceView[] GetShaderResources(int startSlot, int count)
        {
            ShaderResourceView[] views = new ShaderResourceView[count];
            Array.Copy(m_resources, startSlot, views, 0, count);
            return views;
        }

        public Buffer[] GetConstantBuffers(int startSlot, int count)
        {
            Buffer[] buffers = new Buffer[count];
            Array.Copy(m_constantBuffers, startSlot, buffers, 0, count);
            return buffers;
        }
    }

    public class InputAssemblerWrapper
    {
        private readonly VertexBufferBinding[] m_vertexBuffers = new VertexBufferBinding[32];

        public InputLayout InputLayout { get; set; }
        public PrimitiveTopology PrimitiveTopology { get; set; }
        public Buffer IndexBuffer { get; private set; }

        public void SetVertexBuffers(int slot, params VertexBufferBinding[] vertexBufferBindings)
        {
            vertexBufferBindings.CopyTo(m_vertexBuffers, slot);
        }

        public void SetIndexBuffer(Buffer indexBuffer, Format format, int offset)
        {
            IndexBuffer = indexBuffer;
        }
    }

    public class StreamOutputWrapper
    {
        public StreamOutputBufferBinding[] Targets { get; private set; }

        public void SetTargets(params StreamOutputBufferBinding[] bufferBindings) { Targets = bufferBindings; }
    }

    public class OutputMergerWrapper
    {
        public BlendState BlendState { get; set; }
        public DepthStencilState DepthStencilState { get; set; }
        public DepthStencilView DepthStencilView { get; private set; }
        public RenderTargetView[] RenderTargets { get; private set; }

        public void SetTargets(DepthStencilView depthStencilView, params RenderTargetView[] renderTargets)
        {
            DepthStencilView = depthStencilView;
            RenderTargets = renderTargets;
        }
    }

    public class RasterizerWrapper
    {
        public RasterizerState State { get; set; }
        public Viewport[] Viewports { get; private set; }

        public void SetViewports(params Viewport[] viewports) { Viewports = viewports; }
    }

    public class DeviceContext : ComObject
    {
        internal DeviceContext(Device device)
        {
            Device = device;
        }

        public Device Device { get; private set; }
        public CommonShaderStage<VertexShader> VertexShader { get; } = new CommonShaderStage<VertexShader>();
        public CommonShaderStage<HullShader> HullShader { get; } = new CommonShaderStage<HullShader>();
        public CommonShaderStage<DomainShader> DomainShader { get; } = new CommonShaderStage<DomainShader>();
        public CommonShaderStage<GeometryShader> GeometryShader { get; } = new CommonShaderStage<GeometryShader>();
        public CommonShaderStage<PixelShader> PixelShader { get; } = new CommonShaderStage<PixelShader>();
        public CommonShaderStage<ComputeShader> ComputeShader { get; } = new CommonShaderStage<ComputeShader>();
        public InputAssemblerWrapper InputAssembler { get; } = new InputAssemblerWrapper();
        public StreamOutputWrapper StreamOutput { get; } = new StreamOutputWrapper();
        public OutputMergerWrapper OutputMerger { get; } = new OutputMergerWrapper();
        public RasterizerWrapper Rasterizer { get; } = new RasterizerWrapper();

        /// <summary>Fills subresource 0 of the view's 32-bit RGBA or BGRA 2D texture, one sample a pixel.</summary>
        public void ClearRenderTargetView(RenderTargetView renderTargetView, Color4 color)
        {
            Resource texture = renderTargetView.Resource;
            Texture2DDescription desc = ((Texture2D)texture).Description;
            // Any format other than these two is written in B, G, R, A order, and a resource that
            // is not a Texture2D throws InvalidCastException. D3D11 converts the colour to the
            // view's format for any render target.
            bool rgba = desc.Format == Format.R8G8B8A8_UNorm || desc.Format == Format.R8G8B8A8_UNorm_SRGB;
            byte[] pixel = { ToByte(rgba ? color.Red : color.Blue), ToByte(color.Green), ToByte(rgba ? color.Blue : color.Red), ToByte(color.Alpha) };
            byte[] bytes = new byte[desc.Width * desc.Height * 4];
            for (int i = 0; i < bytes.Length; i += 4)
                Array.Copy(pixel, 0, bytes, i, 4);
            texture.Subresources[0] = bytes;
            texture.RowPitches[0] = desc.Width * 4;
        }

        private static byte ToByte(float channel)
        {
            // Channels outside 0 to 1 are not clamped, as D3D11 clamps them for UNORM targets.
            return (byte)Math.Round(channel * 255);
        }

        public void ClearDepthStencilView(DepthStencilView depthStencilView, DepthStencilClearFlags flags, float depth, byte stencil) { }
        public void Draw(int vertexCount, int startVertexLocation) { }
        public void DrawIndexed(int indexCount, int startIndexLocation, int baseVertexLocation) { }
        public void DrawInstanced(int vertexCountPerInstance, int instanceCount, int startVertexLocation, int startInstanceLocation) { }
        public void DrawIndexedInstanced(int indexCountPerInstance, int instanceCount, int startIndexLocation, int baseVertexLocation, int startInstanceLocation) { }

        /// <summary>
        /// Nothing checks that both resources match in type, size and format, as D3D11 requires.
        /// </summary>
        public void CopyResource(Resource source, Resource destination)
        {
            for (int i = 0; i < source.Subresources.Length; i++)
                destination.Subresources[i] = (byte[])source.Subresources[i].Clone();
        }

        public void ResolveSubresource(Resource source, int sourceSubresource, Resource destination, int destinationSubresource, Format format)
        {
            // Copies bytes unchanged, where D3D11 averages a multisampled source's samples.
            destination.Subresources[destinationSubresource] = (byte[])source.Subresources[sourceSubresource].Clone();
        }

        public void UpdateSubresource(DataBox source, Resource resource, int subresource)
        {
            // Copies the bytes flat, ignoring the box's RowPitch and SlicePitch, which D3D11 uses
            // to step through source rows and slices.
            byte[] bytes = source.Data.Bytes;
            byte[] target = resource.Subresources[subresource];
            Array.Copy(bytes, target, Math.Min(bytes.Length, target.Length));
        }

        public DataBox MapSubresource(Resource resource, MapMode mode, MapFlags flags)
        {
            return MapSubresource(resource, 0, mode, flags);
        }

        /// <summary>The box's stream reads and writes the subresource's own bytes.</summary>
        public DataBox MapSubresource(Resource resource, int subresource, MapMode mode, MapFlags flags)
        {
            // Maps any resource, while D3D11 requires matching CPU access. WriteDiscard keeps the
            // old bytes, where D3D11's contents are undefined.
            DataStream data = new DataStream(resource.Subresources[subresource], mode != MapMode.Write && mode != MapMode.WriteDiscard, mode != MapMode.Read, 0);
            return new DataBox(resource.RowPitches[subresource], resource.SlicePitches[subresource], data);
        }

        public void UnmapSubresource(Resource resource, int subresource) { }
    }
}
