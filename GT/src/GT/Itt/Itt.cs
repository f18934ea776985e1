/*
 * Thin managed wrappers over native tracing handles. Domain and StringHandle each create a native
 * handle from a name in their constructor and expose it internally through Handle. TraceId holds a
 * native id pointer, which it deletes when disposed. TraceObject is an empty disposable base that
 * keeps a domain and a TraceId for subclasses and exposes the id as ObjectId. Its Dispose(bool)
 * does nothing, so derived classes do their own release.
 */
using System;
using System.Runtime.InteropServices;

namespace GT.Itt
{
    public class Domain
    {
        public unsafe Domain(string in_Name)
        {
            m_Domain = PInvoke.__itt_domain_create(in_Name);
        }

        private unsafe ___itt_domain* m_Domain;
        internal unsafe ___itt_domain* Handle { get { return m_Domain; } }
    }

    public partial class TraceId : IDisposable
    {
        unsafe void Destroy()
        {
            PInvoke.Delete(m_Id);
        }

        private unsafe ___itt_id* m_Id;
        private Domain m_Domain;

        private static Int64 m_Counter = 0L;

        // Destructor
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
        {
            // Called with false, nothing is deleted; only the disposing path releases the native
            // id.
            if (bDisposing)
            {
                PInvoke.Delete(m_Id);
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    public class StringHandle
    {
        public unsafe StringHandle(string in_Name)
        {
            m_handle = PInvoke.__itt_string_handle_create(in_Name);
        }

        internal unsafe ___itt_string_handle* m_handle;
        internal unsafe ___itt_string_handle* Handle { get { return m_handle; } }
    }

    public abstract class TraceObject : IDisposable
    {
        protected void DisposeManagedResources()
        {
        }

        //
        // Properties
        //

        public GT.Itt.TraceId ObjectId { get { return m_Id; } }

        //
        // Protected Properties
        //
        protected GT.Itt.Domain m_Domain;
        protected GT.Itt.TraceId m_Id;

        public TraceObject()
        {
        }

        #region IDisposable Members

        /// <summary>
        /// Empty in the base; overrides such as TraceTask's call it last, after their own cleanup.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }

    public class ITTStaticCppMethods
    {
        public ITTStaticCppMethods()
        {
        }
    }
}
