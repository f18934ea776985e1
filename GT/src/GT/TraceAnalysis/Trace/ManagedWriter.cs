/*
 * Writer types around native streaming writers. The base holds a StreamingWriter pointer, null
 * after construction, and WriteTrace hands it a trace buffer's native pointer. ManagedFileWriter
 * and ManagedStreamWriter each keep their own native byte writer. The base disposal does nothing,
 * and the subclasses release their native side before calling the base disposal.
 */
using System;

using System.Runtime.InteropServices;

namespace GT.TraceAnalysis.Trace
{
    /// <summary>
    /// Summary description for ManagedWriter.
    /// </summary>
    public class ManagedWriter : IDisposable
    {
        protected unsafe GT.TraceAnalysis.Trace.StreamingWriter* m_Writer;

        public unsafe ManagedWriter()
        {
            m_Writer = null;
        }

        public unsafe void WriteTrace(TraceBuffer in_pTrace)
        {
            // Only the native trace pointer is passed, so the TraceBuffer must stay undisposed
            // until the call returns; a null argument throws NullReferenceException before any
            // native call.
            PInvoke.streaming_writer_put(m_Writer, in_pTrace.m_pTrace);
        }

        void DisposeManagedResources()
        {
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
        {
            if (bDisposing)
            {
                // Dispose managed data  no managed data...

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
    /// Summary description for ManagedFileWriter.
    /// </summary>
    public partial class ManagedFileWriter : ManagedWriter
    {
        private unsafe GT.TraceAnalysis.Trace.FileWriter* m_pByteWriter;

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // The base disposal runs in finally, so it is reached even if DestroyNative
                // throws; when not disposing, native release is skipped and only the base is
                // called.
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
    /// Summary description for ManagedStreamWriter.
    /// </summary>
    public partial class ManagedStreamWriter : ManagedWriter
    {
        private unsafe GT.TraceAnalysis.Trace.StreamWriter* m_pByteWriter;

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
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
