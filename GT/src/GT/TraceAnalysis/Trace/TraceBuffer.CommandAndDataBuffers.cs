using System;

using System.Runtime.InteropServices;

namespace GT.TraceAnalysis.Trace
{
    public partial class TraceBuffer
    {
        ~TraceBuffer()
        {
            Dispose(false);
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
        {
        }

        // Wraps a trace read from a stream; the wrapper owns it.
        internal static unsafe TraceBuffer FromNative(GT.TraceAnalysis.Trace.Trace* in_pTrace)
        {
            if (in_pTrace == null)
            {
                return null;
            }
            if (in_pTrace->m_Kind == GT.TraceAnalysis.Trace.Trace.KIND_COMMAND)
            {
                return new CommandTraceBuffer((CommandTrace*)in_pTrace, true);
            }
            return new DataTraceBuffer((DataTrace*)in_pTrace, true);
        }
    }

    public partial class CommandTraceBuffer
    {
        public unsafe CommandTraceBuffer(TAL_ESCAPE_OPCODE in_EscapeCode)
            : this(PInvoke.InitCommandTrace((CommandTrace*)PInvoke.New((uint)sizeof(CommandTrace)), (uint)in_EscapeCode), true)
        {
        }

        internal unsafe CommandTraceBuffer(GT.TraceAnalysis.Trace.CommandTrace* in_pTrace, bool in_bNeedToDelete)
            : base(&in_pTrace->m_Trace)
        {
            m_pCommandTrace = in_pTrace;
            m_bNeedToDelete = in_bNeedToDelete;
            m_NextCommand = 0;
        }

        private void DestroyNative()
        {
            FinalizeNative();
        }

        private unsafe void FinalizeNative()
        {
            if (m_bNeedToDelete && m_pCommandTrace != null)
            {
                PInvoke.DestroyTrace(&m_pCommandTrace->m_Trace);
                PInvoke.Delete(m_pCommandTrace);
            }
            m_pCommandTrace = null;
            m_pTrace = null;
        }
    }

    public partial class DataTraceBuffer
    {
        public unsafe DataTraceBuffer(TAL_ESCAPE_OPCODE in_EscapeCode)
            : this(PInvoke.InitDataTrace((DataTrace*)PInvoke.New((uint)sizeof(DataTrace)), (uint)in_EscapeCode), true)
        {
        }

        internal unsafe DataTraceBuffer(GT.TraceAnalysis.Trace.DataTrace* in_pTrace, bool in_bNeedToDelete)
            : base(&in_pTrace->m_Trace)
        {
            m_pDataTrace = in_pTrace;
            m_bNeedToDelete = in_bNeedToDelete;
        }

        private void DestroyNative()
        {
            FinalizeNative();
        }

        private unsafe void FinalizeNative()
        {
            if (m_bNeedToDelete && m_pDataTrace != null)
            {
                PInvoke.DestroyTrace(&m_pDataTrace->m_Trace);
                PInvoke.Delete(m_pDataTrace);
            }
            m_pDataTrace = null;
            m_pTrace = null;
        }
    }
}
