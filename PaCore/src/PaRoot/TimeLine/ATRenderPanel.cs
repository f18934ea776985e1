/*
 * Builds a per-pixel coverage count for an aggregate track and hands it to a background render
 * task. The owning AggregateTrack drives it in three steps for each render state. PrepareForData
 * sizes and zeroes the Front or Back height field. SetRenderData runs for each batch of rows and
 * adds 3 to every pixel that an included task covers. RenderDataAllSet then submits an
 * ATRenderThread over that field, with OnThreadComplete as its callback. SetDrawingSurface later
 * points m_HeightFieldFinal at the field for the state being shown, and a context menu offers
 * exporting the whole database as text or CSV.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using PaCore.PaRoot;
using PaCore.PaRoot.Dialogs;
using PaCore.Utils;

namespace PaCore.PaRoot.TimeLine
{
    /// <summary>
    /// This is the RenderPanel for any AggregateTrack.
    /// All updating of the actual bits is done here, and the thread
    /// updates the panel whenever it completes.
    /// </summary>
    partial class ATRenderPanel : TrackRenderPanel
    {
        #region Private Members

            // Pieces of the popup menu

        const string m_ExportAll          = "Export All";
        /// <summary>
        /// Captions of the two sub-items nested under "Export All".
        /// </summary>
        const string m_TextFile           = "Text";
        const string m_CSVFile            = "CSV";

        // Popup menu

        ContextMenuStrip       m_ContextMenu         = new ContextMenuStrip();

        // Export menu entries

        ToolStripMenuItem m_ExportAllMenuItem  = new ToolStripMenuItem(m_ExportAll);
        ToolStripMenuItem m_ExportAllTextMenuItem = new ToolStripMenuItem(m_TextFile);
        ToolStripMenuItem m_ExportAllCSVMenuItem  = new ToolStripMenuItem(m_CSVFile);

        // These fields store the various renderings of the timeline

        HeightField m_HeightFieldFront;
        /// <summary>
        /// Front and Back are filled independently, chosen by RenderState; SetRenderData,
        /// RenderDataAllSet, PrepareForData and ClearHeightField throw InvalidOperationException
        /// for any other state.
        /// </summary>
        HeightField m_HeightFieldBack;
        /// <summary>
        /// Set by SetDrawingSurface to whichever of Front or Back is to be drawn.
        /// </summary>
        HeightField m_HeightFieldFinal;

        #endregion

        public ATRenderPanel(AggregateTrack in_Parent, Point in_Location, Size in_Size)
            : base(in_Parent, in_Location, in_Size)
        {
            Name = "ATRenderPanel";
            // Creates the export menu entries and wires their click handlers.
            BuildContextMenu();

        }

        public void SetRenderData(RenderData in_RenderData, TimelineConsts.RenderState in_State)
        {

            HeightField hf;

            if (in_State == TimelineConsts.RenderState.Front)
            {
                hf = m_HeightFieldFront;
            }
            else if (in_State == TimelineConsts.RenderState.Back)
            {
                hf = m_HeightFieldBack;
            }
            else
            {
                throw new InvalidOperationException();
            }

            // A null array means PrepareForData has not allocated this field yet, so the whole
            // batch is dropped.
            if (hf.data == null)
            {
                return;
            }

            // End pixel of the last counted task, so the next task can be trimmed to start there
            // instead of overlapping it.
            int endX = -1;
            for (int i = in_RenderData.FirstTask; i < in_RenderData.FirstTask + in_RenderData.TaskCount; ++i)
            {
                // If the parent is not an AggregateTrack, no task in the batch is counted.
                AggregateTrack parentTrack = m_Parent as AggregateTrack;
                if (parentTrack != null && parentTrack.IncludeInAggregate(in_RenderData.ObjectData[i]))
                {
                    double start = in_RenderData.ObjectData[i].StartTime;
                    double end = in_RenderData.ObjectData[i].EndTime;

                    int x1 = Timeline.ConvertTimeStampToX(start);
                    int width = Timeline.ConvertTimeRangeToWidth(x1, end);

                    // Example: the previous task ended at x 10 and this one starts at 7 with width
                    // 8; width becomes 8 - 3 = 5 and x1 becomes 10, so pixels 10 to 14 are added
                    // and endX becomes 15.
                    if (x1 <= endX)
                    {
                        width -= endX - x1;
                        x1 = endX;
                    }

                    // endX is taken before left clipping; a span that ends at or left of pixel 0
                    // is skipped entirely.
                    endX = x1 + width;
                    if (endX > 0)
                    {
                        // Example: x1 = -4 with width 10 gives endX 6; after clipping, width is 6
                        // and x1 is 0, covering pixels 0 to 5.
                        if (x1 < 0)
                        {
                            width += x1;
                            x1 = 0;
                        }

                        if (endX > Width)
                        {
                            // Cuts the span off at the panel's right edge.
                            width = Width - x1;
                        }

                        for (int pixelX = x1; pixelX < x1 + width; ++pixelX)
                        {
                            // Also bounds each write by the array's own length, which
                            // PrepareForData set from the panel width.
                            if (pixelX < hf.data.Length)
                            {
                                // Each pixel covered by a counted span gains 3.
                                hf.data[pixelX] += 3;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Called once all batches for a state have been added. It wraps the filled height field,
        /// the timeline, the panel size and the dispatch info in an ATRenderThread. It then queues
        /// that task as a priority render task, and the thread reports back through the inherited
        /// OnThreadComplete.
        /// </summary>
        public void RenderDataAllSet(TimelineConsts.RenderDispatchInfo in_RenderDispatchInfo)
        {
            HeightField hf;

            if (in_RenderDispatchInfo.State == TimelineConsts.RenderState.Front)
            {
                hf = m_HeightFieldFront;
            }
            else if (in_RenderDispatchInfo.State == TimelineConsts.RenderState.Back)
            {
                hf = m_HeightFieldBack;
            }
            else
            {
                throw new InvalidOperationException();
            }

            TrackRenderThread.OnThreadCompleteDelegate trackCompleteCallback =
                new TrackRenderThread.OnThreadCompleteDelegate(OnThreadComplete);
            ATRenderThread selectionTask = new ATRenderThread(Timeline, Size, in_RenderDispatchInfo, hf, trackCompleteCallback);
            SubmitPriorityRenderTask(selectionTask);

            
        }


        /// <summary>
        /// Only FromScratch and ReuseBackgroundThenRecompute reset the field; other actions keep
        /// the existing counts and Start/End.
        /// </summary>
        public void PrepareForData(TimelineConsts.RenderDispatchInfo in_RenderDispatchInfo)
        {
            // If this isn't a from scratch computation, there's no need to set things up
            // this time, since its been already done.

            if (in_RenderDispatchInfo.Action == TimelineConsts.RenderAction.FromScratch ||
                in_RenderDispatchInfo.Action == TimelineConsts.RenderAction.ReuseBackgroundThenRecompute)
            {

                // One int per pixel column of the panel.
                int span = Size.Width;

                bool clearNeeded = true;

                if (in_RenderDispatchInfo.State == TimelineConsts.RenderState.Front)
                {
                    if (m_HeightFieldFront.data == null || m_HeightFieldFront.data.Length != span)
                    {
                        // A new int array already holds zeros, so FromScratch skips the clear
                        // below; ReuseBackgroundThenRecompute still clears.
                        m_HeightFieldFront.data = new int[span];
                        if (in_RenderDispatchInfo.Action == TimelineConsts.RenderAction.FromScratch)
                        {
                            // We will clear below...there's no need to clear twice.
                            clearNeeded = false;
                        }
                    }

                    // Records the time range that these counts are built for.
                    m_HeightFieldFront.Start = in_RenderDispatchInfo.StartTime;
                    m_HeightFieldFront.End = in_RenderDispatchInfo.EndTime;
                }
                else if (in_RenderDispatchInfo.State == TimelineConsts.RenderState.Back)
                {
                    if (m_HeightFieldBack.data == null || m_HeightFieldBack.data.Length != span)
                    {
                        m_HeightFieldBack.data = new int[span];
                        if (in_RenderDispatchInfo.Action == TimelineConsts.RenderAction.FromScratch)
                        {
                            // We will clear below...there's no need to clear twice.
                            clearNeeded = false;
                        }
                    }

                    m_HeightFieldBack.Start = in_RenderDispatchInfo.StartTime;
                    m_HeightFieldBack.End = in_RenderDispatchInfo.EndTime;
                }
                else
                {
                    throw new InvalidOperationException();
                }

                if (clearNeeded)
                {
                    ClearHeightField(in_RenderDispatchInfo);
                }
            }

        }

        /// <summary>
        /// Requires the field's array to be allocated already, which PrepareForData ensures before
        /// it calls this.
        /// </summary>
        public void ClearHeightField(TimelineConsts.RenderDispatchInfo in_RenderDispatchInfo)
        {
            HeightField hf;
            if (in_RenderDispatchInfo.State == TimelineConsts.RenderState.Front)
            {
                hf = m_HeightFieldFront;
            }
            else if (in_RenderDispatchInfo.State == TimelineConsts.RenderState.Back)
            {
                hf = m_HeightFieldBack;
            }
            else
            {
                throw new InvalidOperationException();
            }

            for (int i = 0; i < hf.data.Length; ++i)
            {
                hf.data[i] = 0;
            }
        }

		/// <summary>
		/// Unlike the other methods, this treats any state other than Front as Back rather than
		/// throwing.
		/// </summary>
		public override void SetDrawingSurface(TimelineConsts.RenderState in_RenderState)
		{
            if (in_RenderState == TimelineConsts.RenderState.Front)
            {
                m_HeightFieldFinal = m_HeightFieldFront;
            }
            else
            {
                m_HeightFieldFinal = m_HeightFieldBack;
            }

            base.SetDrawingSurface(in_RenderState);
		}

		#region Mouse handlers

        protected override void OnMouseDown(object sender, MouseEventArgs e)
        {
            base.OnMouseDown(sender, e);
        }

        protected override void OnMouseMove(object sender, MouseEventArgs e)
        {
            // Does not call the base handler; it only records the pointer position on the
            // timeline.
            m_Parent.Timeline.MousePos = new Point(e.Location.X, e.Location.Y);
        }

        protected override void OnMouseUp(object sender, MouseEventArgs e)
        {
            base.OnMouseUp(sender, e);
        }

        /// <summary>
        /// Reports no hit for any cursor position.
        /// </summary>
        protected override bool ToolTipHitTest(Point in_CursorPosition)
        {
            return false;
        }

		#endregion Mouse handlers

        #region Popup menu handlers
            /// <summary>
            /// Nests the Text and CSV entries under Export All in m_ContextMenu.
            /// </summary>
            private void BuildContextMenu()
            {
                m_ContextMenu.Items.Add(m_ExportAllMenuItem);
                m_ExportAllMenuItem.DropDownItems.AddRange(new ToolStripItem[] { m_ExportAllTextMenuItem, m_ExportAllCSVMenuItem});

                // add event handlers for files 
                m_ExportAllTextMenuItem.Click += new EventHandler(ExportAllText_Click);
                m_ExportAllCSVMenuItem.Click += new EventHandler(ExportAllCSV_Click);

            }

            private void ExportAllText_Click(object sender, EventArgs e)
            {
                // A null path skips the export.
                string file = Helpers.SaveExport(Helpers.EXPORT_FILE_TYPE.TXT);
                if (file != null)
                {
                    // Exports the whole queryable database as plain text to the chosen file,
                    // passing ExportToFile as the callback that interprets the query data.
                    ExportDialog dialog = new ExportDialog(Timeline.Document.QueryableDatabase, file, ExportDialog.EXPORT_TYPE.EXPORT_TYPE_ALL,
                        ExportDialog.EXPORT_FORMAT.EXPORT_FORMAT_TXT, new ExportDialog.ExportTask.InterpretQueryDataCallback(ExportToFile));
                    // ShowDialog blocks until the dialog closes; Dispose is then needed because a
                    // form shown modally is not disposed when it closes.
                    dialog.ShowDialog();
                    dialog.Dispose();
                }

            }

            private void ExportAllCSV_Click(object sender, EventArgs e)
            {
                string file = Helpers.SaveExport(Helpers.EXPORT_FILE_TYPE.CSV);
                if (file != null)
                {
                    // Same flow as the text export, with CSV format.
                    ExportDialog dialog = new ExportDialog(Timeline.Document.QueryableDatabase, file, ExportDialog.EXPORT_TYPE.EXPORT_TYPE_ALL,
                        ExportDialog.EXPORT_FORMAT.EXPORT_FORMAT_CSV, new ExportDialog.ExportTask.InterpretQueryDataCallback(ExportToFile));
                    dialog.ShowDialog();
                    dialog.Dispose();
                }

            }
        #endregion

    }
}
