using System;
using System.IO;
using System.Runtime.InteropServices;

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

        /// <summary>
        /// Reads size primitive values of T, little-endian, into the preallocated val.
        /// </summary>
        public static void LoadArray<T>(ref T[] val, UInt32 size, BinaryReader rdr) where T : struct
        {
            int count = (int)size * Marshal.SizeOf(typeof(T));
            byte[] bytes = rdr.ReadBytes(count);
            if (bytes.Length < count)
            {
                throw new EndOfStreamException();
            }
            Buffer.BlockCopy(bytes, 0, val, 0, count);
        }

        public static void EncodeArray<T>(BinaryWriter wrw, T[] val, UInt32 size) where T : struct
        {
            byte[] bytes = new byte[(int)size * Marshal.SizeOf(typeof(T))];
            Buffer.BlockCopy(val, 0, bytes, 0, bytes.Length);
            wrw.Write(bytes);
        }
    }
}
