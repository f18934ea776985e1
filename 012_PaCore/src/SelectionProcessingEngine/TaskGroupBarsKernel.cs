namespace PaCore.SelectionProcessingEngine
{
    /// <summary>
    /// Keeps the task group chart's highlighted bars in step with the selection: cleared while the
    /// engine works, then set to the task groups the engine holds as selected.
    /// </summary>
    class TaskGroupBarsKernel : SelectionProcessingKernel
    {
        public TaskGroupBarsKernel(SelectionProcessingEngine in_Engine) : base(in_Engine) { }

        public override void Clear()
        {
            if (View.InvokeRequired)
            {
                View.BeginInvoke(new GT.VoidCallback(Clear));
                return;
            }
            Panels.BarChartPanel panel = View as Panels.BarChartPanel;
            if (panel != null)
            {
                panel.ResetSelection();
            }
        }

        public override void Start()
        {
            if (View.InvokeRequired)
            {
                View.BeginInvoke(new GT.VoidCallback(Start));
                return;
            }
            Panels.BarChartPanel panel = View as Panels.BarChartPanel;
            if (panel != null)
            {
                panel.SelectionProcessingStarted();
            }
        }

        protected override void DoElementProcessing(DataBase.key_DETAIL_OBJECT in_Key, DataBase.data_DETAIL_OBJECT in_Data, addendum_DETAIL_OBJECT in_Addendum)
        {
            // The chart asks the engine about each of its groups when processing stops.
        }

        public override void Stop(bool in_RanToCompletion)
        {
            if (View.InvokeRequired)
            {
                View.BeginInvoke(new System.Action<bool>(Stop), in_RanToCompletion);
                return;
            }
            Panels.BarChartPanel panel = View as Panels.BarChartPanel;
            if (panel != null)
            {
                panel.SelectionProcessingStopped();
            }
        }
    }
}
