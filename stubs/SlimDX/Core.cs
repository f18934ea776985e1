// Stand-in for SlimDX (namespace SlimDX): DataStream, DataRectangle, DataBox, Color4 and ComObject, with only the
// members ThreeD calls. DataStream is a real managed byte buffer.
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace SlimDX
{
    public abstract class ComObject : IDisposable
    {
        public bool Disposed { get; private set; }

        /// <summary>
        /// Only sets Disposed; SlimDX's Dispose also releases the native COM object behind the
        /// wrapper.
        /// </summary>
        public void Dispose()
        {
            Disposed = true;
        }
    }

    /// <summary>A stream over a managed byte buffer; built from an array, it holds a copy of the array's bytes.</summary>
    public class DataStream : Stream
    {
        private readonly byte[] m_bytes;
        private readonly bool m_canRead;
        private readonly bool m_canWrite;
        private long m_position;

        /// <summary>
        /// Writes through this stream go into the copy and never reach userBuffer, unlike SlimDX,
        /// which pins the array and works on it in place.
        /// </summary>
        public DataStream(Array userBuffer, bool canRead, bool canWrite)
            : this(ToBytes(userBuffer), canRead, canWrite, 0) { }

        internal DataStream(byte[] bytes, bool canRead, bool canWrite, int unused)
        {
            m_bytes = bytes;
            m_canRead = canRead;
            m_canWrite = canWrite;
        }

        internal byte[] Bytes { get { return m_bytes; } }

        private static byte[] ToBytes(Array array)
        {
            byte[] bytes = new byte[System.Buffer.ByteLength(array)];
            System.Buffer.BlockCopy(array, 0, bytes, 0, bytes.Length);
            return bytes;
        }

        public T[] ReadRange<T>(int count) where T : struct
        {
            T[] result = new T[count];
            int size = count * Marshal.SizeOf(typeof(T));
            System.Buffer.BlockCopy(m_bytes, (int)m_position, result, 0, size);
            m_position += size;
            return result;
        }

        public override bool CanRead { get { return m_canRead; } }
        public override bool CanSeek { get { return true; } }
        public override bool CanWrite { get { return m_canWrite; } }
        public override long Length { get { return m_bytes.Length; } }
        public override long Position { get { return m_position; } set { m_position = value; } }
        public override void Flush() { }
        public override void SetLength(long value) { throw new NotSupportedException(); }

        public override long Seek(long offset, SeekOrigin origin)
        {
            m_position = (origin == SeekOrigin.Begin ? 0 : origin == SeekOrigin.Current ? m_position : m_bytes.Length) + offset;
            return m_position;
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            int n = (int)Math.Max(0, Math.Min(count, m_bytes.Length - m_position));
            Array.Copy(m_bytes, m_position, buffer, offset, n);
            m_position += n;
            return n;
        }

        /// <summary>
        /// Writes even when canWrite was false, and Read likewise ignores canRead; SlimDX's
        /// DataStream throws NotSupportedException in both cases.
        /// </summary>
        public override void Write(byte[] buffer, int offset, int count)
        {
            Array.Copy(buffer, offset, m_bytes, m_position, count);
            m_position += count;
        }
    }

    public class DataRectangle
    {
        public DataRectangle(int pitch, DataStream data)
        {
            Pitch = pitch;
            Data = data;
        }

        public int Pitch { get; set; }
        public DataStream Data { get; private set; }
    }

    public class DataBox
    {
        public DataBox(int rowPitch, int slicePitch, DataStream data)
        {
            RowPitch = rowPitch;
            SlicePitch = slicePitch;
            Data = data;
        }

        public int RowPitch { get; set; }
        public int SlicePitch { get; set; }
        public DataStream Data { get; private set; }
    }

    public struct Color4
    {
        public float Alpha, Red, Green, Blue;

        /// <summary>From a packed 0xAARRGGBB value.</summary>
        public Color4(int argb)
        {
            Alpha = ((argb >> 24) & 0xFF) / 255.0f;
            Red = ((argb >> 16) & 0xFF) / 255.0f;
            Green = ((argb >> 8) & 0xFF) / 255.0f;
            Blue = (argb & 0xFF) / 255.0f;
        }
    }
}
