/*
 * Base for workers that process selection elements one at a time on their own background thread,
 * which the constructor starts. A producer hands each element to ProcessOrderedElement, which
 * stores it in shared fields and signals DataReady. The thread then runs the derived
 * DoElementProcessing and signals DoneWithData. The loop ends when the engine's ExitingEvent is
 * signalled.
 */
using System.Threading;
using PaCore.DataBase;
using PaCore.Panels;
using PaCore.PaObjectModel;
using Thread=System.Threading.Thread;

namespace PaCore.SelectionProcessingEngine
{
	public abstract class SelectionProcessingKernel
	{
		#region Public Abstract Methods
		public abstract void Clear();
		public abstract void Start ();		
		#endregion	
		#region Thread Control Members
		private readonly Thread m_Thread;
	    /// <summary>
	    /// Auto-reset events wake one waiter and reset themselves, giving a one-element handoff
	    /// between the caller and the kernel thread.
	    /// </summary>
	    private readonly AutoResetEvent m_DataReady = new AutoResetEvent(false);
	    private readonly AutoResetEvent m_DoneWithData = new AutoResetEvent(false);
        protected readonly SelectionProcessingEngine m_Engine;
	    protected bool m_GiveMeMoreData = true;
        protected DataBase.key_DETAIL_OBJECT m_Key;
        protected DataBase.data_DETAIL_OBJECT m_Data;
        protected addendum_DETAIL_OBJECT m_Addendum;
        protected KernelDataOrdering m_Ordering;

	    public SelectionProcessingKernel(SelectionProcessingEngine in_Engine)
		{
			m_Engine=in_Engine;
			m_Thread = new Thread( ProcessSelection );
			// GetType returns the derived kernel type, so the thread is named after the concrete
			// kernel.
			m_Thread.Name = GetType().ToString();
			// A background thread does not keep the process alive at shutdown.
			m_Thread.IsBackground=true;
			m_Thread.Start();
		}
        public PAPanelView View
        {
            get; set;
        }
		public struct addendum_DETAIL_OBJECT
		{
			public Id Id;
			public double StartTime;
			public double EndTime;
			public double Duration;
        }

        public bool ProcessOrderedElement(DataBase.key_DETAIL_OBJECT in_Key, DataBase.data_DETAIL_OBJECT in_Data, addendum_DETAIL_OBJECT in_Addendum)
		{
			// The element is held in single fields, so a caller must wait for DoneWithDataEvent
			// before passing the next one, or the pending element is overwritten.
			m_Key=in_Key;
			m_Data=in_Data;
			m_Addendum=in_Addendum;
			m_DataReady.Set();
            // The flag is read before this element is processed, so it reflects what the kernel
            // decided on earlier elements.
            return m_GiveMeMoreData;
		}

        private void ProcessSelection()
		{
			while (true)
			{
				WaitHandle[] handles = new WaitHandle[] { m_DataReady, m_Engine.ExitingEvent };
				int which = WaitHandle.WaitAny( handles );
				// Index 0 is DataReady, and index 1 means the engine is exiting.
				if ( which != 0 )
				{
					break;
				}
				DoElementProcessing(m_Key,m_Data,m_Addendum);
				m_DoneWithData.Set();
			}
			// Signals once more on exit so that a caller waiting on DoneWithDataEvent is released.
			m_DoneWithData.Set();
		}

		protected abstract void DoElementProcessing(DataBase.key_DETAIL_OBJECT in_Key, DataBase.data_DETAIL_OBJECT in_Data, addendum_DETAIL_OBJECT in_Addendum);


		#endregion
		#region Thread Control Interface
		public KernelDataOrdering DataOrdering
		{
		    get { return m_Ordering; }
		}

		public AutoResetEvent DataReadyEvent
		{
		    get { return m_DataReady; }
		}

		public AutoResetEvent DoneWithDataEvent
		{
		    get { return m_DoneWithData; }
		}


		public abstract void Stop ( bool in_RanToCompletion );
		#endregion
	}

}
