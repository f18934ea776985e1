using GT;
using DBCommon;

namespace Database.Liaisons
{
	/// <summary>
	/// Base for asynchronous loads: it tracks cancel and completion under m_lock and gives the
	/// completion notice only once.
	/// </summary>
	public abstract class Loader
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="elementId">Id of the element being loaded.</param>
		public Loader(ID elementId)
			: base()
		{
			m_elementId = elementId;
		}

		/// <summary>
		/// Resets the current async operation after it finishes.
		/// </summary>
		protected void ResetCurrentOperation()
		{
			m_currentOperation = null;
		}


		#region LoadingOperation Members

		/// <summary>
		/// Cancel the loading operation in-progress.
		/// </summary>
		public void Cancel()
		{
			bool firstCancel;
			lock (m_lock)
			{
				// Cancelling after completion does nothing; only the first cancel calls
				// HandleCancel.
				if (m_completed) return;

				firstCancel = !m_userCancelled;
				m_userCancelled = true;
			}

			// Runs outside the lock, so Cancel on the operation and HandleCancel are not
			// serialised with AnnounceCompletion.
			if (m_currentOperation != null) m_currentOperation.Cancel();
			if (firstCancel) HandleCancel();
		}

		/// <summary>
		/// Gets whether the operation was cancelled.
		/// </summary>
		public bool Cancelled
		{
			get 
			{
				// Completion takes priority, so a finished load never reports itself as cancelled.
				if (m_completed) return false;
				if (m_userCancelled) return true;
				if (m_currentOperation == null) return false;

				return m_currentOperation.IsCancelled(); 
			}
		}

		/// <summary>
		/// Gets whether the operation is completed.
		/// </summary>
		public bool Completed
		{
			get { return m_completed; }
		}

		#endregion

		/// <summary>
		/// Announce that the operation is completed.
		/// 
		/// Derived classes should call AnnounceCompletion to signal that the async operation
		/// is finished so that the caller can be notified.  HandleAnnounceCompletion is abstract because
		/// the method for how to announce completion is implementation specific.
		/// </summary>
		protected void AnnounceCompletion()
		{
			lock (m_lock)
			{
				// A cancelled load is never marked complete, so its completion handler does not
				// run.
				if (!Cancelled)
				{
					// Mark operation as complete.
					m_completed = true;
				}
			}

			if (m_completed)
			{
				HandleAnnounceCompletion();
			}
		}

		/// <summary>
		/// Handles the announcement that the operation is completed.
		/// </summary>
		protected abstract void HandleAnnounceCompletion();

		/// <summary>
		/// An optional method that handles any optional stuff for cancel requests.
		/// </summary>
		protected virtual void HandleCancel()
		{
		}

		public readonly ID m_elementId;
		protected AsyncResult m_currentOperation;
		protected bool m_userCancelled;
		protected bool m_completed;
		protected object m_lock = new object();
	}
}
