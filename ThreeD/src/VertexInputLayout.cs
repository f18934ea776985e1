using SlimDX.Direct3D11;

namespace ThreeD
{
    /// <summary>
    /// An input layout together with the device whose input assembler it is bound to.
    /// </summary>
    public class VertexInputLayout
    {
        private Device m_device;
        private InputLayout m_layout;

        public VertexInputLayout(Device device, InputLayout layout)
        {
            m_device = device;
            m_layout = layout;
        }

        public void BindToPipeline()
        {
            m_device.ImmediateContext.InputAssembler.InputLayout = m_layout;
        }

        public void Dispose()
        {
            if (m_layout != null)
            {
                m_layout.Dispose();
                m_layout = null;
            }
        }
    }
}
