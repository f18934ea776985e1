using System;

using System.Runtime.InteropServices;

namespace GT.TraceAnalysis.Trace
{
    public partial class ManagedFileWriter
    {
        public unsafe ManagedFileWriter(string in_FileName)
        {
            FileWriter* pWriter = (FileWriter*)PInvoke.New((uint)sizeof(FileWriter));
            SByte* nativeString = (SByte*)((IntPtr)Marshal.StringToHGlobalAnsi(in_FileName)).ToPointer();
            try
            {
                m_pByteWriter = PInvoke.InitFileWriter(pWriter, nativeString);
            }
            catch
            {
                PInvoke.Delete(pWriter);
                throw;
            }
            finally
            {
                Marshal.FreeHGlobal((IntPtr)((void*)nativeString));
            }
            m_Writer = &m_pByteWriter->m_Writer;
        }

        private unsafe void DestroyNative()
        {
            if (m_pByteWriter != null)
            {
                PInvoke.DestroyFileWriter(m_pByteWriter);
                PInvoke.Delete(m_pByteWriter);
            }
            m_pByteWriter = null;
            m_Writer = null;
        }
    }

    public partial class ManagedStreamWriter
    {
        private unsafe void DestroyNative()
        {
            if (m_pByteWriter != null)
            {
                PInvoke.DestroyStreamWriter(m_pByteWriter);
                PInvoke.Delete(m_pByteWriter);
            }
            m_pByteWriter = null;
            m_Writer = null;
        }
    }
}
