/*
 * Managed views of native traces. TraceBuffer wraps a Trace pointer. CommandTraceBuffer adds a
 * command trace that can be appended to and walked in order, and DataTraceBuffer adds a data trace
 * whose bytes are copied in and out as a whole. Commands handed out by EscapeCommand and ReadNext
 * do not own their command block, so the trace must outlive them, but each still allocates a
 * template and needs disposing. Both subclasses release native state with DestroyNative when
 * disposing and FinalizeNative otherwise, always finishing with the base disposal.
 */
using System;

using System.Runtime.InteropServices;

namespace GT.TraceAnalysis.Trace
{
    /// <summary>
    /// Summary description for TraceBuffer.
    /// </summary>
    public partial class TraceBuffer : IDisposable
    {
        internal unsafe GT.TraceAnalysis.Trace.Trace* m_pTrace;

        public unsafe GT.TraceAnalysis.Trace.ManagedCommand EscapeCommand
        {
            get
            {
                // Each read builds a new wrapper and a new template around the same native
                // command, so repeated reads yield separate objects.
                return new ManagedCommand(PInvoke.GetTraceCommand(m_pTrace));
            }
        }

        // Hidden constructor
        // 
        /// <param name="in_pTrace"></param>
        internal unsafe TraceBuffer(GT.TraceAnalysis.Trace.Trace* in_pTrace)
        {
            m_pTrace = in_pTrace;
        }

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }

    /// <summary>
    /// Summary description for CommandTraceBuffer.
    /// </summary>
    public partial class CommandTraceBuffer : TraceBuffer
    {
        internal unsafe GT.TraceAnalysis.Trace.CommandTrace* m_pCommandTrace;
        internal bool m_bNeedToDelete;

        /// <summary>
        /// Cursor for ReadNext: an index into the command storage that is advanced by one on each
        /// call that returns a command.
        /// </summary>
        internal unsafe uint m_NextCommand;

        public unsafe void AddCommand(GT.TraceAnalysis.Trace.ManagedCommand in_Cmd)
        {
            PInvoke.trace_add_command(m_pCommandTrace, in_Cmd.m_pCommand);
        }

        public unsafe GT.TraceAnalysis.Trace.ManagedCommand ReadNext()
        {
            unsafe
            {
                unsafe
                {
                    Command* pCommand;
                    // Pointer subtraction counts Command elements, not bytes. With three stored
                    // commands, end is 3: calls with the cursor at 0, 1 and 2 return commands,
                    // while the fourth call returns null and leaves the cursor at 3.
                    uint end = (uint)(this.m_pCommandTrace->m_CommandStorage.finish - this.m_pCommandTrace->m_CommandStorage.start);
                    uint next = this.m_NextCommand;

                    if (next < end)
                    {
                        ++this.m_NextCommand;

                        pCommand = m_pCommandTrace->m_CommandStorage.start + next;
                        ManagedCommand retVal = new ManagedCommand(pCommand);
                        return retVal;
                    }
                    return null;
                }
            }
        }

        public unsafe void UpdatePayloadSize()
        {
            PInvoke.command_trace_update_payload_size(m_pCommandTrace);
        }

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
                try
                {
                    FinalizeNative();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }

    /// <summary>
    /// Summary description for DataTraceBuffer.
    /// </summary>
    public partial class DataTraceBuffer : TraceBuffer
    {
        internal unsafe GT.TraceAnalysis.Trace.DataTrace* m_pDataTrace;
        internal bool m_bNeedToDelete;

        public unsafe void UpdatePayloadSize()
        {
            PInvoke.data_trace_update_payload_size(m_pDataTrace);
        }

        public unsafe byte[] Buffer
        {
            get
            {
                // According to the MSDN this function deep copies the values
                int size = (int)(PInvoke.GetDataTraceSize(m_pDataTrace));
                unsafe
                {
                    byte[] bytes = new byte[size];

                    Marshal.Copy((IntPtr)((void*)PInvoke.data_trace_storage(m_pDataTrace)), bytes, 0, size);
                    return bytes;
                }
            }

            set
            {
                int nBufferSize = value.Length;
                // Reserving comes first, and the storage pointer is read only afterwards; then
                // value.Length bytes are copied into it. A 16-byte array reserves and copies 16
                // bytes, and a null value throws on Length before any native call.
                PInvoke.ReserveDataBytes(m_pDataTrace, (uint)nBufferSize);

                IntPtr mPtr = (IntPtr)((void*)PInvoke.data_trace_storage(m_pDataTrace));
                Marshal.Copy(value, 0, mPtr, nBufferSize);
            }
        }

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
                try
                {
                    FinalizeNative();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
