/*
 * Overrides the trace object's disposal so that, when disposing, managed cleanup runs first and
 * the base disposal still runs in the finally block, even if that cleanup throws. The
 * non-disposing path only forwards to the base.
 */
using System.Runtime.InteropServices;

namespace GT.Itt
{
    public partial class TraceTask : TraceObject
    {
        //
        // Destructor, dispose resources
        //
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
        {
            if (bDisposing)
            {
                try
                {
                    // dispose managed data
                    DisposeManagedResources();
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
    } // class
} // namespace
