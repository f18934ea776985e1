/*
 * A request manager for reads. The queue is created before the worker thread starts, because that
 * thread reads Requests immediately. ProcessRequest allocates the receive buffer and queues a
 * GetRequest built from the manager's shared callbacks.
 */
using System;

namespace Database.IO
{
  public class GetRequestManager : RequestManager
  {
    protected GetRequestQueue m_RequestQueue;

    public GetRequestManager(string name, TransferProgressCallback TransferProgress, CancelCallback cancelCallback, HandleRequestCallback HandleRequest) : base(TransferProgress, cancelCallback, HandleRequest)
    {
      m_RequestQueue = new GetRequestQueue();
      SpawnProgressRequestThread(name);
    }

    protected override RequestQueue Requests { get { return m_RequestQueue; } }

    public void ProcessRequest(DBCommon.ID id, UInt32 size, DataReceivedCallback callback)
    {
      // A new array of exactly size bytes; this buffer is later passed to the data-received
      // callback as the request's Data, and a size of 0 gives an empty array.
      byte[] buffer = new byte[size];
      GetRequest newRequest = new GetRequest(id, size, ref buffer, callback, m_HandleRequest, m_TransferProgress, m_cancelCallback);
      ProcessRequest(newRequest);
    }
  }
}
