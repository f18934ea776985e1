/*
 * A request manager for writes. It queues PutRequests that carry the caller's data, version and
 * result, plus a completion callback shared by every request from this manager. Its queue is
 * created before the worker thread starts, since that thread reads Requests at once.
 */
using System;

namespace Database.IO
{
  public class PutRequestManager : RequestManager
  {
    protected PutRequestQueue m_RequestQueue;
    private PutRequestCompleteCallback m_RequestComplete;

    public PutRequestManager(string name, TransferProgressCallback TransferProgress, CancelCallback cancelCallback, HandleRequestCallback HandleRequest, PutRequestCompleteCallback RequestComplete) : base(TransferProgress, cancelCallback, HandleRequest)
    {
      m_RequestComplete = RequestComplete;
      m_RequestQueue = new PutRequestQueue();
      SpawnProgressRequestThread(name);
    }

    protected override RequestQueue Requests { get { return m_RequestQueue; } }

    public void ProcessRequest(DBCommon.ID id, ref byte[] data, UInt32 size, DataSentCallback callback, VERSION version, ElementResult result)
    {
      // The caller's array is stored by reference rather than copied, so it should not be changed
      // until the data-sent callback runs.
      PutRequest newRequest = new PutRequest(id, size, ref data, callback, version, m_HandleRequest, m_TransferProgress, m_cancelCallback, m_RequestComplete, result);
      ProcessRequest(newRequest);
    }
    
    /// <summary>
    /// Exposes the cancel callback so other code can report a cancelled write the same way the
    /// worker does.
    /// </summary>
    public CancelCallback CancelPutCallback
    {
      get { return m_cancelCallback; }
    }
  }
}
