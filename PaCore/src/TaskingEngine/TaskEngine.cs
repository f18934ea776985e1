using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using PaCore.Common;
using PaCore.DataBase;
using IQueryable = PaCore.DataBase.IQueryable;
using PaCore.Logging;
using System.Windows.Forms;
using System.Diagnostics;
using GT.Itt;
using GT.Test;


namespace PaCore.TaskingEngine
{
    /// <summary>
    /// Process-wide task runner. Worker threads are created lazily on the first scheduled task and
    /// grow by one per busy schedule, up to twice the configured count.
    /// </summary>
    [Testable]
    public class TaskEngine
    {
        /// <summary>
        /// Unit of work run once on a worker thread. State moves Waiting to Running to Complete, or
        /// to Canceled or Error; CompletedEvent is set in every outcome so waiters never hang.
        /// </summary>
        public abstract class Task
        {
            public enum State
            {
                Waiting,
                Running,
                Complete,
                Canceled,
                Error,
            }

            #region Abstract members

            /// <summary>
            /// Execute task abstract method.
            /// </summary>
            protected abstract void Execute();

            #endregion

            #region Private members

            /// <summary>
            /// Task state.
            /// </summary>
            private State m_State;

            /// <summary>
            /// Task state lock.
            /// </summary>
            private object m_StateLock = new object();

            /// <summary>
            /// Set when this task is completed (with optional error).
            /// </summary>
            private ManualResetEvent m_CompletedEvent = new ManualResetEvent(false);

            /// <summary>
            /// Processing error (during Execute())
            /// </summary>
            private Exception m_Error;

            #endregion

            #region Protected members

            protected IQueryable m_Database;
            #endregion

            #region Public members

            //
            // Initializes a new instance of the Task class.
            public Task(IQueryable in_TaskDatabase)
            {
                m_Database = in_TaskDatabase;
            }

            /// <summary>
            /// OnCancel method.
            /// </summary>
            protected virtual void OnCancel()
            {
            }

            /// <summary>
            /// Called when task execution finishes or is skipped because the task was cancelled.
            /// </summary>
            protected virtual void Done()
            {
            }

            /// <summary>
            /// Cancel task.
            /// </summary>
            public void Cancel()
            {
                lock (m_StateLock)
                {
                    // Cancel only flags the state. A task already running keeps executing; Execute
                    // implementations must poll IsCanceled or react in OnCancel to stop early.
                    m_State = State.Canceled;
                }

                // Called outside the state lock so an override can block or call back into this
                // task without deadlocking on m_StateLock.
                OnCancel();
            }

            /// <summary>
            /// Called form task worker thread to initiate task execution and to complete.
            /// </summary>
            internal void InitiateExecution()
            {
                //Skip execution if cancelled.
                lock (m_StateLock)
                {
                    // Checked under the lock so a Cancel racing with dequeue either wins before
                    // Running is set or is seen after Execute by the Complete check.
                    if (IsCanceled == false)
                    {
                        m_State = State.Running;
                    }
                }

                // Execute the task.
                if (IsRunning == true)
                {
                    //this can bubble up and become a break point when it occurs
                    Execute();

                    // Mark task complete.
                    lock (m_StateLock)
                    {
                        // A Cancel or SetError during Execute leaves the task in that state
                        // instead of overwriting it with Complete.
                        if (IsRunning == true)
                        {
                            m_State = State.Complete;
                        }
                    }
                }
                
                // Done runs even for a cancelled task so subclasses can release resources; it is
                // skipped only if Execute throws.
                Done();

                // Set last so a waiter never observes the event before Done has finished.
                m_CompletedEvent.Set();
            }

            /// <summary>
            /// Is Task in canceled state?
            /// </summary>
            public bool IsCanceled
            {
                // Read without the lock; the result can be stale by the time the caller acts on
                // it.
                get { return (m_State == State.Canceled); }
            }

            /// <summary>
            /// Is Task in complete state?
            /// </summary>
            public bool IsComplete
            {
                get { return (m_State == State.Complete); }
            }

            /// <summary>
            /// Is Task in running state?
            /// </summary>
            public bool IsRunning
            {
                get { return (m_State == State.Running); }
            }

            /// <summary>
            /// Get current task state.
            /// </summary>
            public State TaskState
            {
                get { return m_State; }
            }

            /// <summary>
            /// Get wait event exposed to clients.
            /// </summary>
            public ManualResetEvent CompletedEvent
            {
                get { return m_CompletedEvent; }
            }

            /// <summary>
            /// Get the database for which this task is being executed.
            /// </summary>
            public IQueryable TaskDatabase
            {
                get { return m_Database; }
            }

            /// <summary>
            /// apply error to task and stop execution
            /// </summary>
            /// <param name="e">exception to apply to task.</param>
            public void SetError(Exception e)
            {
                lock (m_StateLock)
                {
                    // Error overrides any earlier state, including Complete or Canceled.
                    m_State = State.Error;

                    m_Error = e;
                }

                CompletedEvent.Set();
            }

            /// <summary>
            /// gets the error applied to the task.
            /// </summary>
            public Exception Error
            {
                get { return m_Error; }
            }

            /// <summary>
            /// When true, an exception from Execute is stored on the task and surfaced by
            /// WaitAllAndThrowIfError; when false it is rethrown on the worker thread and takes
            /// that thread down.
            /// </summary>
            public bool DeferExceptionProcessing
            {
                get;set;
            }

            #endregion
        }

        /// <summary>
        /// Task queue.
        /// </summary>
        private class TaskQueue
        {
            public enum TaskPriority
            {
                HI,
                LO,
            }

            /// <summary>
            /// High priority inbound tasks.
            /// </summary>
            private Queue<Task> m_TasksHiPriority = new Queue<Task>();

            /// <summary>
            /// Low priority inbound Tasks.
            /// </summary>
            private Queue<Task> m_TasksLoPriority = new Queue<Task>();

            /// <summary>
            /// Add a task.
            /// </summary>
            /// <param name="in_Task">Task to add.</param>
            /// <param name="in_Priority">Task priority.</param>
            public void Enqueue(Task in_Task, TaskPriority in_Priority)
            {
                if (in_Priority == TaskPriority.HI)
                {
                    m_TasksHiPriority.Enqueue(in_Task);
                }
                else
                {
                    m_TasksLoPriority.Enqueue(in_Task);
                }
            }

            /// <summary>
            /// Dequeue topmost queued task from inbound tasks.
            /// </summary>
            /// <returns>topmost queued task.</returns>
            public Task Dequeue()
            {
                // Returns null when both queues are empty; callers check Count first under the
                // engine lock.
                Task retVal = null;

                //Dequeue high priority first.
                if (m_TasksHiPriority.Count > 0)
                {
                    retVal = m_TasksHiPriority.Dequeue();
                }
                else if (m_TasksLoPriority.Count > 0)
                {
                    retVal = m_TasksLoPriority.Dequeue();
                }

                return retVal;
            }

            /// <summary>
            /// get the current number of inbound tasks.
            /// </summary>
            /// <returns>current number fo inbound tasks.</returns>
            public int Count
            {
                get { return (m_TasksHiPriority.Count + m_TasksLoPriority.Count); }
            }

            /// <summary>
            /// CancelAllTaskOfDatabase.
            /// </summary>
            /// <param name="in_DB">in_DB.</param>
            public void CancelAllTaskOfDatabase(IQueryable in_DB)
            {
                // Queued tasks are only marked cancelled, not removed; they are still dequeued and
                // skipped by InitiateExecution, which also sets their CompletedEvent.
                foreach (Task T in m_TasksHiPriority)
                {
                    if (T.TaskDatabase == in_DB)
                    {
                        T.Cancel();
                    }
                }

                foreach (Task T in m_TasksLoPriority)
                {
                    if (T.TaskDatabase == in_DB)
                    {
                        T.Cancel();
                    }
                }

            }
        }

        /// <summary>
        /// Represents the state of dispatch thread.
        /// </summary>
        internal class ThreadState
        {
            private TaskEngine TaskEngine;
            
            internal ThreadState(TaskEngine in_TE, int in_Id)
            {
                Id = in_Id;
                this.TaskEngine = in_TE;

                m_Thread = new Thread(WorkerThread);
                m_Thread.IsBackground = true;
                m_Thread.Name = string.Format("Tasking Thread {0}", in_Id);
                m_Thread.Start();
            }

            internal int Id { get; private set; }

            /// <summary>
            /// Worker thread function.
            /// </summary>
            private void WorkerThread()
            {
                // Pins culture on every worker so number and date formatting inside tasks does not
                // depend on the user's regional settings.
                Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");

                do
                {
                    // Get next task, if such exists.
                    Task T = GetTask();

                    if (T == null)
                    {
                        // Block and wait for the next task in.
                        WaitHandle[] waitHandles = new WaitHandle[] { TaskEngine.m_Event, TaskEngine.m_ExitEvent };
                        // m_Event is auto-reset, so one Set wakes one idle worker; GetNextTask and
                        // the post-task Set chain wake-ups when more work remains.
                        int WHIndex = WaitHandle.WaitAny(waitHandles);

                        // If exiting -- done.
                        if (WHIndex == 1)
                        {
                            // The exit event is a manual-reset event and stays signalled, so every
                            // worker leaves once it is raised.
                            break;
                        }
                    }
                    else
                    {
                        //Received a task off the queue.
                        try
                        {
                            T.InitiateExecution();

                            // Cleared before signalling so CloseDataBaseTasksInternal stops
                            // waiting on this worker as soon as the task is finished.
                            lock (m_TaskLock)
                            {
                                m_CurrentTask = null;
                            }


                            //Wake the engine in case more tasks are waiting.
                            TaskEngine.m_Event.Set();
                        }
                        catch (Exception error)
                        {
                            // Without deferred processing the error is rethrown,
                            // otherwise it is stored on the task for the client.
                            if (T.DeferExceptionProcessing == false)
                            {
                                // Escapes the thread procedure, which ends this worker and, as an
                                // unhandled thread exception, normally the process.
                                throw new Exception("Task exception", error);
                            }

                            lock (m_TaskLock)
                            {
                                m_CurrentTask = null;
                            }

                            // SetError after clearing m_CurrentTask; this also sets CompletedEvent
                            // for waiters, since InitiateExecution did not reach its Set.
                            T.SetError(error);

                            TaskEngine.m_Event.Set();
                        }
                    }
                }
                while (TaskEngine.m_bExiting == false);
            }

            internal TaskEngine.Task GetTask()
            {
                //Request a task from the engine.
                TaskEngine.Task NextTask = TaskEngine.GetNextTask();

                if (NextTask != null)
                {
                    //Assign the task in to the thread.
                    lock (m_TaskLock)
                    {
                        // Recorded under the lock so a concurrent CancelTasksForDatabase sees
                        // either no task or this one.
                        m_CurrentTask = NextTask;
                    }
                }

                return NextTask;
            }

            /// <summary>
            /// Returns true while this worker still runs a task of the given database, so the
            /// caller keeps polling; null matches only tasks whose database is null.
            /// </summary>
            internal bool CancelTasksForDatabase(IQueryable in_databaseShutdown)
            {
                lock (m_TaskLock)
                {
                    if (m_CurrentTask == null || m_CurrentTask.TaskDatabase != in_databaseShutdown)
                    {
                        return false;
                    }
                    // else we are working and our DB matches this DB we should wait for our work to finish
                    m_CurrentTask.Cancel();
                }
                return true;
            }


            /// <summary>
            /// Current assigned task.
            /// </summary>
            private Task m_CurrentTask;

            /// <summary>
            /// Task lock guards current task.
            /// </summary>
            private object m_TaskLock = new object();

            /// <summary>
            /// Thread on which the task is running.
            /// </summary>
            private Thread m_Thread;
        }

        /// <summary>
        /// Singleton accessor.
        /// </summary>
        public static TaskEngine Singleton
        {
            get { return ms_TaskEngine; }
        }

        public static void Shutdown()
        {
            CloseDatabaseTasks(null);
        }

        public static void CloseDatabaseTasks(IQueryable in_databaseShutdown)
        {
            if (Singleton != null)
            {
                Singleton.CloseDataBaseTasksInternal(in_databaseShutdown);
            }
        }

        /// <summary>
        /// Created at type initialisation; reads the thread count from settings then, so
        /// SettingsManager must be usable that early.
        /// </summary>
        private static TaskEngine ms_TaskEngine = new TaskEngine();

        /// <summary>
        /// Indicator whether available tasks exists.
        /// </summary>
        private AutoResetEvent m_Event = new AutoResetEvent(false);

        /// <summary>
        /// Exit event. Signals a thread to give up work.
        /// </summary>
        private ManualResetEvent m_ExitEvent = new ManualResetEvent(false);

        /// <summary>
        /// Threads internal states.
        /// </summary>
        private List<ThreadState> m_ThreadState;

        /// <summary>
        /// task queue.
        /// </summary>
        private TaskQueue m_Tasks = new TaskQueue();

        /// <summary>
        /// default number of threads to launch.
        /// </summary>
        private int m_defaultThreadCount;

        /// <summary>
        /// maximum number of threads to launch.
        /// </summary>
        private int m_maxThreadCount;

        /// <summary>
        /// task is shutting down.
        /// </summary>
        private bool m_bExiting = false;

        /// <summary>
        /// Databases already closed; tasks scheduled for them later are cancelled on arrival.
        /// Entries are never removed.
        /// </summary>
        private HashSet<IQueryable> m_ClosedDBs = new HashSet<IQueryable>();

        /// <summary>
        /// Prefix for the settings keys of this class.
        /// </summary>
        private string m_AssemblyQualifiedName = typeof(TaskEngine).FullName + ".";

        #region contructor/destructor region.

        public TaskEngine()
        {
            int cpuCount = Environment.ProcessorCount;
            // Settings key is the full type name plus "Threads"; defaults to the processor count,
            // e.g. 4 CPUs gives 4 initial and at most 8 threads.
            int numThreads = SettingsManager.Singleton.Get<int>(m_AssemblyQualifiedName + "Threads", cpuCount);
            m_defaultThreadCount = numThreads;
            m_maxThreadCount = numThreads * 2;
            m_ThreadState = new List<TaskEngine.ThreadState>(m_maxThreadCount);
        }

        #endregion

        /// <summary>
        /// Add task for execution by the engine.
        /// </summary>
        /// <param name="in_Task">Task to execute.</param>
        public void ScheduleTask(Task in_Task)
        {
            ScheduleTask(in_Task, TaskQueue.TaskPriority.LO);
        }

        public void SchedulePriorityTask(Task in_Task)
        {
            ScheduleTask(in_Task, TaskQueue.TaskPriority.HI);
        }

        private void ScheduleTask(Task in_Task, TaskQueue.TaskPriority in_Priority)
        {
            if (in_Task == null)
            {
                // Null task is rejected before any lock is taken or thread spawned.
                throw new ArgumentException();
            }

            int numToSpawn = 0;

            lock (m_Tasks)
            {
                if (m_ClosedDBs.Contains(in_Task.TaskDatabase))
                {
                    // Still enqueued after cancelling, so its CompletedEvent is set by a worker
                    // and waiters do not block forever.
                    in_Task.Cancel();
                }

                // First schedule starts the default pool; later ones add a single thread only when
                // work is already backed up.
                if (m_ThreadState.Count == 0)
                {
                    numToSpawn = m_defaultThreadCount;
                }
                else if (m_Tasks.Count > 0 && m_ThreadState.Count < m_maxThreadCount)
                {
                    //Spawn another thread to handle the extra work.
                    numToSpawn = 1;
                }

                m_Tasks.Enqueue(in_Task, in_Priority);

                for (int i = 0; i < numToSpawn; i++)
                {
                    // The list count doubles as the new thread id, so ids run 0, 1, 2 in creation
                    // order.
                    m_ThreadState.Add(new ThreadState(this, m_ThreadState.Count));
                }
            }

            // Signalled outside the lock; one idle worker wakes and picks up the task.
            m_Event.Set();
        }

        /// <summary>
        /// Used to wait on all currently scheduled tasks. 
        /// </summary>
        public static void WaitAllAndThrowIfError(IEnumerable<Task> tasks)
        {
            // Null entries are ignored; an empty input waits on nothing. Only the first error
            // found is rethrown, wrapped with the others dropped.
            IEnumerable<Task> nonNullTasks = tasks.Where(t => null != t);
            IEnumerable<WaitHandle> waitHandles = nonNullTasks.Select(t => t.CompletedEvent);
            // WaitAll is limited to 64 handles and throws on an STA thread when more than one
            // handle is passed.
            WaitHandle[] handleArray = waitHandles.ToArray();
            if (handleArray.Length > 0)
            {
                WaitHandle.WaitAll(handleArray);
            }

            // if there were errors, figure out what they were
            // and transport the error out to the client.
            IEnumerable<Task> errorTasks = nonNullTasks.Where(t => t.Error != null);

            IEnumerable<Exception> exceptions = errorTasks.Select(t => t.Error);
            if (exceptions.Count() > 0)
            {
                throw new Exception("Error in task executed on worker thread", exceptions.First());
            }
        }
        internal Task GetNextTask()
        {
            // Retrieve and remove next task if such exists.
            lock (m_Tasks)
            {
                if (m_Tasks.Count > 0)
                {
                    Task nextTask = m_Tasks.Dequeue();

                    // If there are more tasks, request attention.
                    if (m_Tasks.Count > 0)
                    {
                        // Re-signals because the auto-reset event woke only one worker, keeping
                        // others draining the queue.
                        m_Event.Set();
                    }

                    return nextTask;
                }

                return null;
            }
        }

        /// <summary>
        /// Shutdown all tasks operating on the given database.
        /// cancel all pending tasks. cancel all currently working tasks.
        /// </summary>
        /// <param name="in_databaseShutdown">databse to shutdown work for.</param>
        private void CloseDataBaseTasksInternal(IQueryable in_databaseShutdown)
        {
            // m_bExiting is never set true in this class, so this return and the worker loop
            // condition depend on outside code.
            if (m_bExiting == true)
            {
                return;
            }

            lock (m_Tasks)
            {
                // Added before cancelling queued work so a concurrent ScheduleTask for this
                // database is cancelled too.
                m_ClosedDBs.Add(in_databaseShutdown);
                m_Tasks.CancelAllTaskOfDatabase(in_databaseShutdown);
            }

            // kill the current tasks spinning on our database.
            if (m_ThreadState != null)
            {
                // cancel all currently spinning worker thread tasks
                List<ThreadState> workingWorkers = new List<ThreadState>(m_ThreadState);

                // wait for all tasks on our database to finish before continuing.
                while (workingWorkers.Count > 0)
                {
                    // Index steps back after RemoveAt so the element shifted into slot i is not
                    // skipped.
                    for (int i = 0; i < workingWorkers.Count; i++)
                    {
                        ThreadState worker = workingWorkers[i];
                        // Cancel is re-sent every pass; the wait ends only when each worker's
                        // current task no longer belongs to this database, polling every 100 ms.
                        if (!worker.CancelTasksForDatabase(in_databaseShutdown))
                        {
                            workingWorkers.RemoveAt(i);
                            i--;
                        }
                    }
                    Thread.Sleep(100);
                }
            }
        }

        /// <summary>
        /// Codes in support of the ITT API.
        /// </summary>
        internal static class Profile
        {
            // Initialization of ITT domains
            internal static Domain DomainTasking;
            /// <summary>
            /// Filled only when PROFILE is defined; otherwise these stay null.
            /// </summary>
            internal static Domain DomainSleep;

            // Initialization of ITT string handles
            internal static StringHandle Task;
            internal static StringHandle Sleeping;

            /// <summary>
            /// Calls are removed by the compiler unless the calling build defines PROFILE.
            /// </summary>
            [Conditional("PROFILE")]
            internal static void DeclareIttDomainsAndStringHandles()
            {
                // Set ITT domains
                DomainTasking = new Domain("PlatformAnalyzer.TaskingEngine");
                DomainSleep = new Domain("PlatformAnalyzer.Sleeping");

                // Set string handles
                Task = new StringHandle("TE.Task");
                Sleeping = new StringHandle("TE.Sleeping");
            }
        }
    }
}
