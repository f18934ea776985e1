/*
 * Drives a BarChartPanel through the engine's runs without reading any element data: Clear resets
 * the chart's selection, Start tells the chart that processing began, and a completed Stop tells
 * it that processing ended. Each of the three reposts itself to the panel's thread when called
 * from elsewhere, and does nothing when the view is not a BarChartPanel.
 */
using PaCore.Panels;

namespace PaCore.SelectionProcessingEngine
{
    /// <summary>
    /// Keeps the task group bar chart's selection in step with the engine: the chart clears its
    /// selection when processing starts and asks the engine which groups are selected when it
    /// ends.
    /// </summary>
    class TaskGroupBarsKernel : SelectionProcessingKernel
    {
        public TaskGroupBarsKernel(SelectionProcessingEngine in_Engine)
            : base(in_Engine)
        {
        }

        public override void Clear()
        {
            BarChartPanel panel = this.View as BarChartPanel;
            if (panel == null)
            {
                return;
            }
            if (panel.InvokeRequired)
            {
                panel.BeginInvoke(new GT.VoidCallback(this.Clear));
                return;
            }
            panel.ResetSelection();
        }

        public override void Start()
        {
            BarChartPanel panel = this.View as BarChartPanel;
            if (panel == null)
            {
                return;
            }
            if (panel.InvokeRequired)
            {
                panel.BeginInvoke(new GT.VoidCallback(this.Start));
                return;
            }
            panel.SelectionProcessingStarted();
        }

        /// <summary>
        /// Takes nothing from each element, so a run only brackets the chart between Start and
        /// Stop.
        /// </summary>
        protected override void DoElementProcessing(DataBase.key_DETAIL_OBJECT in_Key, DataBase.data_DETAIL_OBJECT in_Data, SelectionProcessingKernel.addendum_DETAIL_OBJECT in_Addendum)
        {
        }

        public override void Stop(bool in_RanToCompletion)
        {
            BarChartPanel panel = this.View as BarChartPanel;
            // An interrupted run never reaches SelectionProcessingStopped.
            if (panel == null || !in_RanToCompletion)
            {
                return;
            }
            if (panel.InvokeRequired)
            {
                // The bool delegate carries in_RanToCompletion across, which VoidCallback cannot.
                panel.BeginInvoke(new PAPanelView.VoidBoolDelegate(this.Stop), in_RanToCompletion);
                return;
            }
            panel.SelectionProcessingStopped();
        }
    }
}
