using System.Collections.Generic;
using System.Linq;
using DBCommon;

namespace Database.IO
{
    /// <summary>
    /// A base class for local (working) GPA/GL capture databases, as opposed to ones on disk, etc.
    /// </summary>
    public abstract class LocalFileManagerBase : FileManager
    {
        // Contains information about an associated element.
        public class ElementInfo
        {
            /// <summary>
            /// Holds the progress of one element being read into a caller-supplied buffer.
            /// </summary>
            private ID m_id;                // the requested element
            private byte[] m_Data;          // the buffer to be written
            private uint m_TotalSize;       // the full size of the element
            private uint m_CurrentOffset;   // where we've gotten up to with this element so far
            
            // constructor
            public ElementInfo(ID id, uint size, ref byte[] data)
            {
                m_id = id;
                // The array reference is kept as given, so bytes written through Data land in the
                // caller's array.
                m_Data = data;
                m_TotalSize = size;
                m_CurrentOffset = 0;
            }

            // accessors
            public ID Id { get { return m_id; } }
            public byte[] Data { get { return m_Data; } }
            public uint TotalSize { get { return m_TotalSize; } }

            /// <summary>
            /// Callers advance this as chunks arrive; it should stay within 0 to TotalSize.
            /// </summary>
            public uint CurrentOffset
            {
                get { return m_CurrentOffset; }
                set { m_CurrentOffset = value; }
            }
        }

        /// <summary>
        /// Because we tend to have some IDs cut aside for permanent use (including the display
        /// file, which is permanent: it describes the file) and temporary use (state blocks built
        /// from display file commands, for example), this class tells us where we might start
        /// getting temporary IDs.
        /// </summary>
        protected ID m_lastPermanentId;

        /// <summary>
        /// Perform a synchronous request for data from the file.
        /// </summary>
        /// <param name="elementInfo">the element to be received</param>
        /// <returns>true if succeeded, false if failed</returns>
        public abstract bool HandleSynchronousGetRequest(ElementInfo elementInfo);

        /// <summary>
        /// Simple getter for determining what IDs are present in the file.
        /// </summary>
        public abstract List<ID> GetEntryIds();

        /// <summary>
        /// Simple getter for determining what IDs are present in the file.
        /// </summary>
        public abstract List<ID> GetEntryIds(GT.ENTRY_TYPE type);

        /// <summary>
        /// Simple getter for determining the subtype attribute of an id.
        /// </summary>
        public abstract ushort GetEntrySubtype(ID id);

        /// <summary>
        /// Perform a synchronous request for data from the file.
        /// </summary>
        public abstract byte[] GetSynchronousData(ID id);

        /// <summary>
        /// Perform an asynchronous request for data from the file.
        /// </summary>
        public abstract void GetData(ID id, RequestManager.DataReceivedCallback callback);

        /// <summary>
        /// Follow the DLL interface contract to create a file manager and associated info.
        /// </summary>
        public LocalFileManagerBase() : base()
        {

        }

        /// <summary>
        /// Gets are serviced in request order on the calling thread through HandleGetRequest; only
        /// the get queue is replaced here, so puts keep the base manager's behaviour.
        /// </summary>
        public override void CreateRequestManager()
        {
            // The get requests are all fast - in fact, AMAZING, so we should just do them on the application thread.
            // Similarly, we can guarantee the behavior; let's just do them in order.  The "put" manager is left to default behavior.
            m_GetRequests = new GetRequestManager("Get Queue: " + this.ToString(), m_TransferProgress, m_cancelCallback, HandleGetRequest);
        }

        /// <summary>
        /// Figure out what ID to use for the next buffer we generate (for things that are pretty much meant to be temporary).
        /// </summary>
        /// <returns>A previously unused ID.</returns>
        public abstract ID GenerateNewId();

        /// <summary>
        /// Determine if an ID was previously known, or if we generated it (e.g. that it is not part of an error state that we've
        /// attempted to massage the data into to work).
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool IsTemporary(ID id)
        {
            // IDs are compared as unsigned integers, so anything numbered above m_lastPermanentId
            // counts as temporary; this holds only while generated IDs grow upward from that mark.
            return (uint)id > (uint)m_lastPermanentId;
        }


        /// <summary>
        /// Returns a text description of the system the capture was taken on, as reported by the
        /// file.
        /// </summary>
        public abstract string GetSystemInfoString();
    };
}
