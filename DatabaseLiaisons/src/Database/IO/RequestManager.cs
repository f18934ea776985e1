/*
 * Runs queued transfer requests one at a time on a dedicated background thread per manager.
 * ProcessRequest appends to the subclass's queue under m_lock and signals m_WaitEvent. The worker
 * then takes the head, invokes it, and removes it only once it reports completion, so a request
 * returning false is retried before anything behind it. A request whose JustCancel is true is
 * cancelled without being invoked. Errors other than an unsupported feature are reported to
 * GlobalExceptionCatcher. Subclasses must create their queue before calling
 * SpawnProgressRequestThread.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace Database.IO
{
  public abstract class RequestManager
  {
    public delegate void DataReceivedCallback(DBCommon.ID id, byte[] buffer);
    public delegate void DataSentCallback(DBCommon.ID id);
    public delegate void RenderTargetDataReceivedCallback(DBCommon.ID RTid, DBCommon.ID ErgId, byte[] buffer);
    public delegate void PixelHistoryReceivedCallback(DBCommon.ID[] ErgIds, byte[] colors, UInt32[] hitCounts, byte[] rejectionMasks);

    private   bool m_Running;
    private   Thread m_Thread;
    /// <summary>
    /// Wakes the worker when it is idle on an empty queue; set by ProcessRequest and Shutdown.
    /// </summary>
    private   AutoResetEvent m_WaitEvent;
    /// <summary>
    /// Handed to each InvokeRequest so a request can block on it; Shutdown also sets it so a
    /// waiting request is released.
    /// </summary>
    private   AutoResetEvent m_requestWaitEvent;
    /// <summary>
    /// Guards every access to Requests, which is not synchronized by itself.
    /// </summary>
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
      // A background thread does not keep the process alive if Shutdown is never called.
      m_Thread.IsBackground = true;
      m_Thread.Name = name;
      m_Thread.Start();
    }

    /// <summary>
    /// Clears the run flag and wakes both waits so the loop can see it, then waits up to one second
    /// for the thread to finish.
    /// </summary>
    public void Shutdown()
    {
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
      // Signalled after the lock is released; AutoResetEvent keeps the signal if the worker is not
      // yet waiting, so the new request is not missed.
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
            // The head is fetched only when there is no current request, so a request that has not
            // finished keeps being invoked instead of being replaced.
            if (null == currentRequest)
            {
              currentRequest = Requests.CurrentRequest();
            }
          }

          if (currentRequest == null)
          {
            // An empty queue parks the thread until ProcessRequest or Shutdown sets the event.
            m_WaitEvent.WaitOne();
            continue;
          }

          bool completed = false;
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
                // An unsupported-feature error drops that request; later requests are still
                // processed.
                completed = true;
                currentRequest.Cancel();
              }
              else
              {
                // Other errors are reported while completed stays false, so the same request is
                // invoked again on the next pass.
                GlobalExceptionCatcher.Instance.Catch( ex );
              }
            }

          }

          if (completed == true)
          {
            lock (m_lock)
            {
              // Removes the head, which is the request just finished, because new requests are
              // only ever appended at the tail.
              Requests.Dequeue();
            }
            currentRequest = null;
          }
        }
      }
      catch (GT.ManagedException ex)
      {
        // A ManagedException escaping the loop itself ends this thread after being reported, and
        // queued requests are no longer processed.
        GlobalExceptionCatcher.Instance.Catch( ex );
      }
    }

    /// <summary>
    /// Rejects a null request before forwarding it to the handler delegate supplied at
    /// construction.
    /// </summary>
    protected bool HandleRequest(ElementRequest request)
    {
      if (request == null)
      {
        throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.ERROR_CLASS_LIAISON_DXMD, GT.MANAGED_RETURN.GT_INVALID_PARAMS, "RequestManager attempted to handle null Request from queue.");
      }
      return m_HandleRequest(request);
    }
  }

  /// <summary>
  /// A job on a RequestManager's queue. InvokeRequest runs on the manager's thread and returns true
  /// when the job is finished; a job that returns false is invoked again.
  /// </summary>
  public abstract class Request
  {
    public abstract bool InvokeRequest(AutoResetEvent waitEvent);

    public virtual bool Cancel() { return true; }

    public virtual bool JustCancel() { return false; }

    /// <summary>
    /// The default says no override invalidates this request; subclasses return true to opt in.
    /// </summary>
    public virtual bool InvalidatedByOverrideRequest(DBCommon.ID overrideId) { return false; }

    public virtual VERSION Version { get { return VERSION.ORIGINAL; } }
  }

  /// <summary>
  /// Moves the data of one element; the handler moves what it can and advances CurrentOffset.
  /// </summary>
  public abstract class ElementRequest : Request
  {
    public DBCommon.ID Id;
    public byte[] Data;
    public uint TotalSize;
    /// <summary>
    /// Progress through Data; the handler advances it, and after each invocation it is passed to
    /// the progress callback.
    /// </summary>
    public uint CurrentOffset;
    protected HandleRequestCallback m_handleRequest;
    protected TransferProgressCallback m_transferProgress;
    protected CancelCallback m_cancelCallback;

    protected ElementRequest(DBCommon.ID id, uint size, ref byte[] data, HandleRequestCallback handleRequest, TransferProgressCallback transferProgress, CancelCallback cancelCallback)
    {
      Id = id;
      TotalSize = size;
      Data = data;
      m_handleRequest = handleRequest;
      m_transferProgress = transferProgress;
      m_cancelCallback = cancelCallback;
    }

    protected abstract bool IsGetRequest { get; }

    protected abstract void Completed();

    /// <summary>
    /// Every invocation reports progress, even if it did not finish; Completed runs once, on the
    /// call that returns true.
    /// </summary>
    public override bool InvokeRequest(AutoResetEvent waitEvent)
    {
      bool done = m_handleRequest(this);
      if (m_transferProgress != null)
        m_transferProgress(Id, CurrentOffset, IsGetRequest);
      if (done)
        Completed();
      return done;
    }

    /// <summary>
    /// Tells the cancel callback which element stopped and in which direction; it always returns
    /// true.
    /// </summary>
    public override bool Cancel()
    {
      if (m_cancelCallback != null)
        m_cancelCallback(Id, IsGetRequest);
      return true;
    }
  }

  public class GetRequest : ElementRequest
  {
    private RequestManager.DataReceivedCallback m_callback;

    public GetRequest(DBCommon.ID id, uint size, ref byte[] data, RequestManager.DataReceivedCallback callback, HandleRequestCallback handleRequest, TransferProgressCallback transferProgress, CancelCallback cancelCallback)
      : base(id, size, ref data, handleRequest, transferProgress, cancelCallback)
    {
      m_callback = callback;
    }

    protected override bool IsGetRequest { get { return true; } }

    /// <summary>
    /// Hands the filled buffer to the caller's callback, if one was given, once the whole transfer
    /// is done.
    /// </summary>
    protected override void Completed()
    {
      if (m_callback != null)
        m_callback(Id, Data);
    }
  }

  public class PutRequest : ElementRequest
  {
    private RequestManager.DataSentCallback m_callback;
    private VERSION m_version;
    private PutRequestCompleteCallback m_requestComplete;
    private ElementResult m_result;

    public PutRequest(DBCommon.ID id, uint size, ref byte[] data, RequestManager.DataSentCallback callback, VERSION version, HandleRequestCallback handleRequest, TransferProgressCallback transferProgress, CancelCallback cancelCallback, PutRequestCompleteCallback requestComplete, ElementResult result)
      : base(id, size, ref data, handleRequest, transferProgress, cancelCallback)
    {
      m_callback = callback;
      m_version = version;
      m_requestComplete = requestComplete;
      m_result = result;
    }

    public override VERSION Version { get { return m_version; } }

    protected override bool IsGetRequest { get { return false; } }

    /// <summary>
    /// A put whose result has been cancelled is dropped without being sent.
    /// </summary>
    public override bool JustCancel() { return m_result != null && m_result.IsCancelled(); }

    /// <summary>
    /// The per-request data-sent callback runs first, then the manager-wide completion callback
    /// receives the request itself.
    /// </summary>
    protected override void Completed()
    {
      if (m_callback != null)
        m_callback(Id);
      if (m_requestComplete != null)
        m_requestComplete(this);
    }
  }

  /// <summary>
  /// First in, first out; the head stays queued while it runs. Callers hold the manager's lock.
  /// </summary>
  public class RequestQueue
  {
    private LinkedList<Request> m_requests = new LinkedList<Request>();

    public int Size { get { return m_requests.Count; } }

    public void Enqueue(Request r) { m_requests.AddLast(r); }

    /// <summary>
    /// RemoveFirst throws InvalidOperationException on an empty list, so this is only called after
    /// a head was taken from the queue.
    /// </summary>
    public void Dequeue() { m_requests.RemoveFirst(); }

    public Request CurrentRequest() { return m_requests.Count == 0 ? null : m_requests.First.Value; }

    /// <summary>
    /// True for the request itself, or for a queued element request that moves the same element.
    /// </summary>
    public bool IsRequestPending(Request r)
    {
      ElementRequest er = r as ElementRequest;
      foreach (Request q in m_requests)
      {
        ElementRequest eq = q as ElementRequest;
        // Element requests match on Id and exact runtime type, so a pending GetRequest for an ID
        // matches a new GetRequest for that ID but not a PutRequest.
        if (q == r || (er != null && eq != null && eq.Id == er.Id && eq.GetType() == er.GetType()))
          return true;
      }
      return false;
    }
  }

  public class GetRequestQueue : RequestQueue { }

  public class PutRequestQueue : RequestQueue { }
}
