using System;


using SlimDX;
using SlimDX.Direct3D11;

using Buffer = SlimDX.Direct3D11.Buffer;

namespace ThreeD
{
    /// <summary>
    /// Values select the shader stage in BindHelper; the order is not used for anything else.
    /// </summary>
    public enum PipelineStage : int
    {
        // The order makes sense if the following are all supported, otherwise changing states 
        // is required anyway. 
        // Basically they form a vertex->geometry->pixel chain
        Vertex,
        Hull,
        Domain,
        Geometry,
        Pixel,
        Compute,
    };

    /// <summary>
    /// Wrapping a constant buffer
    /// This is one of ~128 names for these things, see also:
    /// "constant buffer" - Direct3D
    /// "uniform" - OpenGL
    /// "Shader constants" - XNA
    /// Because of Microsoft FX format usage, external and internal buffers are aggregated into one
    /// data structure on all platforms.
    /// I prefer the Direct3D name because it cannot be confused with any Java-like language
    /// "static" keyword. Don't sue me for that, OpenGL. ;P
    /// </summary>
    public class ShaderConstantBuffer
    {
        private Device m_device;
        private Buffer m_buffer;

        private Int32 m_sizeInBytes;

        public ShaderConstantBuffer(Int32 sizeInBytes, Device device)
        {
            m_device = device;
            m_sizeInBytes = sizeInBytes;

            var bufferDesc = new BufferDescription
            {
                SizeInBytes = sizeInBytes,
                Usage = ResourceUsage.Default, // We are going to use UpdateSubresource
                BindFlags = BindFlags.ConstantBuffer,
                CpuAccessFlags = CpuAccessFlags.None,
                OptionFlags = ResourceOptionFlags.None,
                StructureByteStride = 0         // only used for structured buffers
            };
            m_buffer = new Buffer(device, bufferDesc);
        }

        public void Dispose( )
        {
            if (m_buffer != null) 
            { 
                m_buffer.Dispose();
                m_buffer = null;
            }
        }

        public void UpdateBuffer(Array data)
        {
            // The array must cover the whole buffer because UpdateSubresource writes it in full.
            using (var constantStream = new DataStream(data, false, false))
            {
                m_device.ImmediateContext.UpdateSubresource(new DataBox(0, 0, constantStream), m_buffer, 0);
            }
        }

        public void BindToPipeline(PipelineStage stage, Int32 slot)
        {
            BindHelper(m_buffer, stage, slot);
        }

        public void Unbind(PipelineStage stage, Int32 slot)
        {
            // Binding null clears the slot so later draws do not read this buffer.
            BindHelper(null, stage, slot);
        }

        private void BindHelper(Buffer shaderConstantBuffer, PipelineStage stage, Int32 slot)
        {
            var context = m_device.ImmediateContext;
            switch (stage)
            {
                case PipelineStage.Vertex: context.VertexShader.SetConstantBuffer(shaderConstantBuffer, slot); break;
                case PipelineStage.Hull: context.HullShader.SetConstantBuffer(shaderConstantBuffer, slot); break;
                case PipelineStage.Domain: context.DomainShader.SetConstantBuffer(shaderConstantBuffer, slot); break;
                case PipelineStage.Geometry: context.GeometryShader.SetConstantBuffer(shaderConstantBuffer, slot); break;
                case PipelineStage.Pixel: context.PixelShader.SetConstantBuffer(shaderConstantBuffer, slot); break;
                case PipelineStage.Compute: context.ComputeShader.SetConstantBuffer(shaderConstantBuffer, slot); break;
            }
        }

        public void UpdateBufferAndBindToPipeline(Array data, PipelineStage stage, Int32 slot)
        {
            UpdateBuffer(data);
            BindToPipeline(stage, slot);
        }
    }
}
