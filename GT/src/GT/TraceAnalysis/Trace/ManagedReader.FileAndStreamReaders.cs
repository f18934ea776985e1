using System;

using System.Runtime.InteropServices;

namespace GT.TraceAnalysis.Trace
{
    public partial class ManagedFileReader
    {
        public unsafe ManagedFileReader(string in_FileName)
        {
            FileReader* pReader = (FileReader*)PInvoke.New((uint)sizeof(FileReader));
            SByte* nativeString = (SByte*)((IntPtr)Marshal.StringToHGlobalAnsi(in_FileName)).ToPointer();
            try
            {
                m_pByteReader = PInvoke.InitFileReader(pReader, nativeString);
            }
            catch
            {
                PInvoke.Delete(pReader);
                throw;
            }
            finally
            {
                Marshal.FreeHGlobal((IntPtr)((void*)nativeString));
            }
            m_Reader = &m_pByteReader->m_Reader;
        }

        /// <summary>
        /// Returns the next buffer that in_Mode lets through, or null at the end of the file.
        /// </summary>
        public unsafe TraceBuffer NextTrace(MANAGED_READ_MODE in_Mode)
        {
            return TraceBuffer.FromNative(PInvoke.streaming_reader_next(m_Reader, (int)in_Mode));
        }

        private unsafe void DestroyNative()
        {
            if (m_pByteReader != null)
            {
                PInvoke.DestroyFileReader(m_pByteReader);
                PInvoke.Delete(m_pByteReader);
            }
            m_pByteReader = null;
            m_Reader = null;
        }
    }

    public partial class ManagedStreamReader
    {
        private unsafe void DestroyNative()
        {
            if (m_pByteReader != null)
            {
                PInvoke.DestroyStreamReader(m_pByteReader);
                PInvoke.Delete(m_pByteReader);
            }
            m_pByteReader = null;
            m_Reader = null;
        }
    }
}
