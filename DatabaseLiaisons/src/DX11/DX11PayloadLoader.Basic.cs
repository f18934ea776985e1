using System;

namespace Database.Liaisons.DX11
{
    public partial class DX11PayloadLoader
    {
        public const uint D3D11_VS_INPUT_REGISTER_COUNT = 32;
        public const uint D3D11_COMMONSHADER_SAMPLER_SLOT_COUNT = 16;
        public const uint D3D11_COMMONSHADER_INPUT_RESOURCE_REGISTER_COUNT = 128;
        /// <summary>
        /// Byte offset of a view description in a view record: Pointer and the two 8-byte ids.
        /// </summary>
        public const int D3DSP_SRCMOD_SHIFT = 24;
    }
}
