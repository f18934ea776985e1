/*
 * Managed reader types around native streaming readers. The base holds a StreamingReader pointer,
 * null after its constructor, and forwards position queries and seeks to it. ManagedFileReader and
 * ManagedStreamReader each hold their own native byte reader pointer. The base disposal does
 * nothing; the subclasses release their native side first and then always reach the base disposal.
 */
using System;

using System.Runtime.InteropServices;

namespace GT.TraceAnalysis.Trace
{
    /// <summary>
    /// Summary description for ManagedReader.
    /// </summary>
    public class ManagedReader : IDisposable
    {
        protected unsafe GT.TraceAnalysis.Trace.StreamingReader* m_Reader;

        public unsafe ManagedReader()
        {
            m_Reader = null;
        }

        public unsafe System.ValueType ReaderPosition
        {
            get
            {
                // The native position value is boxed into a ValueType, so callers must cast it
                // back to its concrete type to use it.
                return (System.ValueType)PInvoke.streaming_reader_position(m_Reader);
            }
        }

        /// <summary>
        /// Passes pos straight to the native seek and returns its result unchanged; while m_Reader
        /// is still null, the native call receives null.
        /// </summary>
        public unsafe ulong SetReaderPosition(ulong pos)
        {
            return PInvoke.streaming_reader_fseek(m_Reader, pos);
        }

        void DisposeManagedResources()
        {
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // Dispose managed data  no managed data

                // Dispose unmanaged data... none
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Summary description for ManagedFileReader.
    /// </summary>
    public partial class ManagedFileReader : ManagedReader
    {
        private unsafe GT.TraceAnalysis.Trace.FileReader* m_pByteReader;

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
        {
            if (bDisposing)
            {
                // DestroyNative runs inside try so that the base disposal in finally still runs if
                // DestroyNative throws; the non-disposing path skips DestroyNative entirely.
                try
                {
                    DestroyNative();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }

    /// <summary>
    /// Summary description for ManagedStreamReader.
    /// </summary>
    public partial class ManagedStreamReader : ManagedReader
    {
        private unsafe GT.TraceAnalysis.Trace.StreamReader* m_pByteReader;

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
        {
            if (bDisposing)
            {
                try
                {
                    DestroyNative();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
