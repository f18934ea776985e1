using System;
using System.Collections.Generic;
using System.Linq;
using syvoZa;
using PaCore.PaObjectModel;
using PaCore.DataBase;
using PaCore.Panels;

namespace PaCore.SelectionProcessingEngine
{
    class TasksKernel : SelectionProcessingKernel
    {
        /// <summary>
        /// One row of the task tree, captured per task element while selection runs.
        /// </summary>
        protected struct TaskInfo
        {
            public key_STRING_HANDLE Name;
            public Double Start;
            public Double End;
            public Double Active;
            public key_STRING_HANDLE SourceLocation;
            public Id Id;
            public uint TrackId;
        };

        protected List<TaskInfo> m_Tasks = new System.Collections.Generic.List<TaskInfo>();
     
        public TasksKernel(SelectionProcessingEngine in_Engine) : base(in_Engine) {}

        public override
        void Clear()
        {
            m_Tasks.Clear();
            PopulateView();
        }
        public override
        void Start()
        {
            TaskTreePanel taskView = View as TaskTreePanel;
            if (taskView != null)
            {
                taskView.SetBusyState(true);
            }
            m_Tasks.Clear();
        }
        protected
        override 
        void DoElementProcessing(key_DETAIL_OBJECT in_Key, 
                                 data_DETAIL_OBJECT in_Data, 
                                 addendum_DETAIL_OBJECT in_Addendum)
        {
            // Capture stops after about 2000 tasks; later elements are skipped, not counted.
            if (m_Tasks.Count > 2000)
            {
                return; // tree-view can't handle large numbers of tasks, and it will be using too much memory
            }

            Byte taskType = dbTypeConverter.PaType2DbType(PaObjectType.Task);
            if (in_Key.OBJECT_TYPE == taskType)
            {
                TaskInfo info;
                info.Name = in_Data.NAME;
                info.Start = in_Addendum.StartTime;
                info.End   = in_Addendum.EndTime;
                info.Active = in_Addendum .Duration;
                // The source location is looked up by the task's name handle.
                m_Engine.GetSourceLocation(in_Data.NAME, out info.SourceLocation);
                info.Id = in_Addendum.Id;
                info.TrackId = dbUtils.TrackId(in_Key.PID8, in_Key.TID8);
                m_Tasks.Add(info);
            }
        }
        public override 
        void Stop(bool in_RanToCompletion)
        {
            PopulateView();
        }


        /// <summary>
        /// Runs on the UI thread; a call from a worker thread re-queues itself with BeginInvoke and
        /// returns.
        /// </summary>
        protected virtual void PopulateView()
        {
            if (View.InvokeRequired)
            {
                View.BeginInvoke(new GT.VoidCallback(PopulateView));
                return;
            }
            TaskTreePanel taskView = View as TaskTreePanel;
            Stack<TaskInfo> taskStack = new Stack<TaskInfo>();
            if (taskView != null)
            {
                // Threading issue - make sure that the grid is set to zero rows before stopping the
                //                   selection process
                taskView.Start();
                if (m_Tasks.Count > 0)
                {
                    int tasksIndex = 0;
                    PopulateRows(taskView, taskStack, ref tasksIndex);
                }
                taskView.Finish();
                taskView.SetBusyState(false);
            }
        }

        /// <summary>
        /// Builds nesting from list order: the tasks are assumed grouped by track and ordered by
        /// start within a track, so a task that starts before the task on top of the stack ends
        /// becomes its child. Each BeginRow is matched by one EndRow when its task leaves the
        /// stack.
        /// </summary>
        private void PopulateRows(TaskTreePanel taskView, Stack<TaskInfo> taskStack, ref int tasksIndex)
        {
            int len = m_Tasks.Count;
            while (tasksIndex < len)
            {
                taskView.BeginRow();
                // Log the parent task at the current index
                TaskInfo parent = m_Tasks[tasksIndex];
                string name = m_Engine.StringFromStringHandle(parent.Name);
                string sourceLocation = m_Engine.StringFromStringHandle(parent.SourceLocation);
                taskView.AddDataRow(name,
                                    parent.Start,
                                    parent.End,
                                    parent.End - parent.Start,
                                    parent.Active,
                                    sourceLocation,
                                    parent.Id);
                                    

                // Pushed so later tasks can nest under it until one starts after its end.
                taskStack.Push(parent);

                // Step to the next item and test if it is a child of the parent
                tasksIndex++;
                // After the last task, every open row is closed so BeginRow and EndRow stay
                // balanced.
                if (tasksIndex == len)
                {
                    // Reached the end of the list before popping all other items from the
                    // stack, these remaining items are all the lifetime of this final parent item
                    while (taskStack.Count > 0)
                    {
                        taskView.EndRow();
                        taskStack.Pop();
                    }
                    return;
                }

                // If the track id has changed there is no relationship between the first item on the stack
                // and the item we are currently looking at
                if (m_Tasks[tasksIndex].TrackId != parent.TrackId)
                {
                    // Tasks on different tracks never nest, so all open rows close before the new
                    // track starts.
                    while (taskStack.Count > 0)
                    {
                        taskView.EndRow();
                        taskStack.Pop();
                    }
                }
                // If the item we are currently processing occurs after the last item on the stack
                // was completed then this is not a child of that item. Pop that item from the stack
                // we're sure that it is complete
                while (taskStack.Count > 0 &&
                       m_Tasks[tasksIndex].Start > taskStack.Peek().End)
                {
                    taskView.EndRow();
                    taskStack.Pop();
                }
            }
        }
    }
}
