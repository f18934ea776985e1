/*
 * Bundles a file header, a list of entries and a per-ID callback into one request object. All
 * three are set in the constructor and exposed read-only.
 */
using System.Collections.Generic;
using GT;

namespace Database.IO
{
    public class FileManagerSetSkeleton
    {
        public delegate void DataSentCallback(DBCommon.ID id);

        GT.FILE_INFO m_header;
        List<Database.Entry> m_entries;
        FileManagerSetSkeleton.DataSentCallback m_callback;

        public FileManagerSetSkeleton(GT.FILE_INFO in_header, List<Database.Entry> in_entries, FileManagerSetSkeleton.DataSentCallback in_callback)
        {
            m_header = in_header;
            // Stores the list by reference, so later changes by the caller remain visible through
            // Entries.
            m_entries = in_entries;
            m_callback = in_callback;
        }

        public GT.FILE_INFO FileHeader
        {
            get { return m_header; }
        }

        public List<Database.Entry> Entries
        {
            get { return m_entries; }
        }

        public FileManagerSetSkeleton.DataSentCallback Callback
        {
            get { return m_callback; }
        }
    }
}
