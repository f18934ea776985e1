/*
 * Disposes a task group's trace id: explicit disposal destroys the id in its domain and then
 * disposes it, and base disposal runs afterwards even if that throws. The finalizer path only
 * calls the base.
 */
using System.Runtime.InteropServices;

namespace GT.Itt
{
    public class TraceTaskGroup : TraceObject
    {
        void DisposeManagedResources()
        {
            // Destroy and dispose the id when it is present.
            if (m_Id != null)
            {
                // Destroy comes first because TraceId.Dispose deletes the native id.
                m_Id.Destroy(m_Domain);
                m_Id.Dispose();
            }
        }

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
                // On the finalizer path the id is left untouched.
                base.Dispose(false);
            }
        }
    } // class
} // namespace
