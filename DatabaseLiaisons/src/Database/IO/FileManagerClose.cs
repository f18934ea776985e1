/*
 * Holds an optional callback for a file close and invokes it from ClosedCallback only if it is
 * non-null.
 */
namespace Database.IO
{
    public class FileManagerClose
    {
        public delegate void FileClosedCallback();

        FileManagerClose.FileClosedCallback m_callback;

        public FileManagerClose(FileManagerClose.FileClosedCallback in_callback)
        {
            m_callback = in_callback;
        }

        public void ClosedCallback()
        {
            if (m_callback != null)
            {
                m_callback();
            }
        }
    }
}
