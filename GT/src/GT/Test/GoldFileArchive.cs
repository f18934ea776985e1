/*
 * Declares disposable wrappers around a native gold-file archive pointer and a nested File type
 * that holds a native gold-file pointer given to its internal constructor. Both follow the
 * Dispose(true) then SuppressFinalize sequence.
 */
using System;
using System.IO;

namespace GT.Test
{
    public partial class GoldFileArchive : IDisposable
    {
        private unsafe GT.UnitTest.IGoldFileArchive* m_pArchive;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public partial class File : IDisposable
        {
            private unsafe GT.UnitTest.IGoldFile* m_pFile;

            internal unsafe File(GT.UnitTest.IGoldFile* in_pFile)
            {
                m_pFile = in_pFile;
            }

            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }
        }
    }
}
