using System;
using System.Threading;

namespace Database.IO
{
  /// <summary>
  /// Runs one background thread that works through a queue in order. The head request stays queued
  /// until it completes, so IsRequestPending and RequestCountInQueue count the request in progress.
  /// All queue access is under m_lock.
  /// </summary>
  public abstract class RequestManager
  {
    public delegate void DataReceivedCallback(DBCommon.ID id, byte[] buffer);
    public delegate void DataSentCallback(DBCommon.ID id);
    public delegate void RenderTargetDataReceivedCallback(DBCommon.ID RTid, DBCommon.ID ErgId, byte[] buffer);
    public delegate void PixelHistoryReceivedCallback(DBCommon.ID[] ErgIds, byte[] colors, UInt32[] hitCounts, byte[] rejectionMasks);

    private   bool m_Running;
    private   Thread m_Thread;
    private   AutoResetEvent m_WaitEvent;
    private   AutoResetEvent m_requestWaitEvent;
    protected object m_lock;
    protected TransferProgressCallback m_TransferProgress;
    protected CancelCallback m_cancelCallback;
    protected HandleRequestCallback m_HandleRequest;
    protected abstract RequestQueue Requests { get; }

    public RequestManager(TransferProgressCallback TransferProgress, CancelCallback cancelCallback, HandleRequestCallback HandleRequest)
    {
      m_TransferProgress = TransferProgress;
      m_cancelCallback = cancelCallback;
      m_HandleRequest = HandleRequest;
      m_Running = true;
      m_WaitEvent = new AutoResetEvent(false);
      m_requestWaitEvent = new AutoResetEvent(false);
      m_lock = new object();
    }

    protected void SpawnProgressRequestThread(string name)
    {
      m_Thread = new Thread(this.ProcessRequestThread);
      m_Thread.IsBackground = true;
      m_Thread.Name = name;
      m_Thread.Start();
    }

    public void Shutdown()
    {
      // Both events are signalled so the thread wakes whether it is idle or blocked inside a
      // request. Join waits at most one second, and the thread is a background thread, so a hung
      // request cannot block exit.
      m_Running = false;
      m_WaitEvent.Set();
      m_requestWaitEvent.Set();
      m_Thread.Join(1000);
      m_WaitEvent = null;
      m_Thread = null;
    }
    
    public bool IsRequestPending()
    {
      bool retval;
      lock (m_lock)
      {
        retval = Requests.Size != 0;
      }
      return retval;
    }

    public void ProcessRequest(Request newRequest)
    {
      ElementRequest er = newRequest as ElementRequest;
      if (er != null)
      {
        uint size = er.TotalSize;
      }
      lock (m_lock)
      {
        Requests.Enqueue(newRequest);
      }
      // AutoResetEvent remembers one Set, so a request queued while the worker is busy still wakes
      // it on its next wait.
      m_WaitEvent.Set();
    }

    /// <summary>
    /// Checks if the a pending request is in the queue.  An exact match will not be required
    /// so, for example, this check will pass if a request is pending for a buffer resource
    /// that is a superset of a request for a particular range of that buffer.
    /// </summary>
    /// <param name="r">Request to search for.</param>
    /// <returns>True if match was found.</returns>
    public bool IsRequestPending(Request r)
    {
      bool found;
      lock (m_lock)
      {
        found = Requests.IsRequestPending(r);
      }
      return found;
    }

    public int RequestCountInQueue()
    {
      int requestCount = 0;
      lock (m_lock)
      {
        requestCount = Requests.Size;
      }
      return requestCount;
    }

    public void ProcessRequestThread()
    {
      try
      {
        Request currentRequest = null;

        while (m_Running)
        {
          lock (m_lock)
          {
            if (null == currentRequest)
            {
              // The same request object is kept across iterations until it reports completion; a
              // request that returns false is invoked again.
              currentRequest = Requests.CurrentRequest();
            }
          }

          if (currentRequest == null)
          {
            m_WaitEvent.WaitOne();
            continue;
          }

          bool completed = false;
          // A request that only needs cancelling is still dequeued as completed, without being
          // invoked.
          if (currentRequest.JustCancel())
          {
            completed = true;
            // The throbber on the request (if any) has shown "in progress" so we should
            // call cancel to remove it.
            currentRequest.Cancel();
          }
          else
          {
            try
            {
              completed = (currentRequest.InvokeRequest(m_requestWaitEvent));
            }
            catch (GT.ManagedException ex)
            {
              if ( ex.GetErrCodeType() == GT.MANAGED_RETURN.GT_FEATURE_UNSUPPORTED )
              {
                // An unsupported-feature error ends the worker thread for good. Later requests are
                // queued but never processed.
                break;
              }
              // Any other ManagedException is reported, and the request stays at the head to be
              // retried.
              GlobalExceptionCatcher.Instance.Catch( ex );
            }

          }

          if (completed == true)
          {
            lock (m_lock)
            {
              Requests.Dequeue();
            }
            currentRequest = null;
          }
        }
      }
      catch (GT.ManagedException ex)
      {
        GlobalExceptionCatcher.Instance.Catch( ex );
      }
    }

    protected bool HandleRequest(ElementRequest request)
    {
      if (request == null)
      {
        throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.ERROR_CLASS_LIAISON_DXMD, GT.MANAGED_RETURN.GT_INVALID_PARAMS, "RequestManager attempted to handle null Request from queue.");
      }
      return m_HandleRequest(request);
    }
  }
}
