/*
 * Runs one render job for a nested-rectangle track off the UI thread. ProcessQuery fills
 * RenderData in one of three ways: it reuses it unchanged, queries the database at one or more
 * samples per pixel, or keeps the panel's detailed data and samples only the edges of the window
 * it doesn't cover. Rows are appended type by type, so tasks, markers and hardware tasks each form
 * one contiguous slice; RecomputeRenderDataItem records each slice's first index and count and
 * prepares its brushes. The selection passes mark markers in those slices, and
 * RenderVisibleObjects draws hardware tasks, then tasks, then markers on top, using the panel's
 * depth-to-Y layout.
 */
#region Using directives

using System;
using System.Drawing;
using System.Windows.Forms;
using PaCore.DataBase;
using PaCore.PaObjectModel;

using PaCore.Utils;
using PaCore.Panels;
using PaCore.Common;

#endregion

namespace PaCore.PaRoot.TimeLine
{
    /// <summary>
    /// Created by NRTRenderPanel.SetRenderData, which sets the buffer and selection before the job
    /// is submitted.
    /// </summary>
    internal class NRTRenderThread : SelectableRenderThread
    {
        /// <summary>
        /// Samples per window pixel: 0 reuses the buffer as is, 1 or more runs a full query, and a
        /// fraction merges sparse edge samples with the panel's detailed data.
        /// </summary>
        private double m_NumPixelSamples = 0.0;

        /// <summary>
        /// One three-point buffer reused for every marker polygon so drawing a marker allocates
        /// nothing.
        /// </summary>
        private Point[] m_TriangleForReuse = new Point[3];
        /// <summary>
        /// Copies of the view settings, read in GetRenderingOptions.
        /// </summary>
        private bool m_ShowStackedTasks = false;
        private bool m_ShowSubtasks = false;
        private bool m_ShowMarkers = false;

        private NRTRenderPanel m_Panel;

        public NRTRenderThread (TimelineView in_Timeline, TimelineConsts.RenderDispatchInfo in_RenderDispatchInfo, Size in_TrackSize, uint in_TrackId, OnThreadCompleteDelegate in_Callback, NRTRenderPanel in_Panel) : base (in_Timeline, in_RenderDispatchInfo, in_TrackSize, in_TrackId, in_Callback)
        {
            m_Panel = in_Panel;
            // Tasks and markers are the types the selection code may mark.
            m_SelectableTypes.Add(PaObjectType.Task);
            m_SelectableTypes.Add(PaObjectType.Marker);
        }   

        protected override void ProcessQuery()
        {
            // Reuse path: the buffer already holds rows, so only recomputation and drawing remain.
            if (m_NumPixelSamples == 0)
            {
                return;
            }
            double renderStart = m_RenderDispatchInfo.StartTime;
            double renderEnd = m_RenderDispatchInfo.EndTime;

            // Counts are reset because queries and copies append at DataCount.
            m_RenderData.DataCount = 0;

            m_RenderData.TaskCount = 0;
            m_RenderData.HWTaskCount = 0;
            m_RenderData.MarkerCount = 0;

            if (m_NumPixelSamples >= 1)
            {
                PaObjectType[] typesRequest = new PaObjectType[3] { PaObjectType.Task, PaObjectType.Marker, PaObjectType.HardwareTask };
                // Full query: one call for all three types with sampleCount = window width *
                // samples, e.g. 800 pixels at 1 sample gives 800.
                this.AppendSample(typesRequest, renderStart, renderEnd, (int)(m_Timeline.WindowWidth * m_NumPixelSamples), 0);
            }
            else
            {
                // Holds the panel's render lock while reading its final data so it stays put
                // during the copy.
                lock (m_Panel.GetRenderLock())
                {
                    RenderData detailedRenderData = m_Panel.GetFinalRenderData();
                    // This thread appends into its own buffer while copying from the detailed one,
                    // so the two must differ.
                    if (m_RenderData.ObjectData == detailedRenderData.ObjectData)
                    {
                        throw new InvalidOperationException("These buffers should not be the same.");
                    }

                    // The left block is the part of the window before the detailed range. Example:
                    // window 0..100, detailed 20..80, width 1000, samples 0.1: left block 0..20
                    // spans 1000*20/100 = 200 pixels, giving 20 samples. The right block 80..100
                    // gets 20 too; a side already covered stays empty with 0 samples.
                    double leftBlockStart = renderStart;
                    double leftBlockEnd = renderStart;
                    int sampleCountLeft = 0;
                    if (renderStart < detailedRenderData.SampleStart)
                    {
                        leftBlockEnd = Math.Min(renderEnd, detailedRenderData.SampleStart);
                        double pixelRight = (m_Timeline.WindowWidth * (leftBlockEnd - leftBlockStart)) / (renderEnd - renderStart);
                        sampleCountLeft = (int)(pixelRight * m_NumPixelSamples);
                    }
                    double rightBlockStart = renderEnd;
                    double rightBlockEnd = renderEnd;
                    int sampleCountRight = 0;
                    if (renderEnd > detailedRenderData.SampleEnd)
                    {
                        rightBlockStart = Math.Max(renderStart, detailedRenderData.SampleEnd);
                        double pixelLeft = (m_Timeline.WindowWidth * (rightBlockEnd - rightBlockStart)) / (renderEnd - renderStart);
                        sampleCountRight = (int)(pixelLeft * m_NumPixelSamples);
                    }

                    // Called per type so each type's rows stay contiguous in the order left
                    // samples, cached rows, right samples, which the slice bookkeeping in
                    // RecomputeRenderDataItem relies on.
                    PopulateRenderDataChunk(PaObjectType.Task, leftBlockStart, leftBlockEnd, sampleCountLeft, rightBlockStart, rightBlockEnd, sampleCountRight, detailedRenderData);
                    PopulateRenderDataChunk(PaObjectType.Marker, leftBlockStart, leftBlockEnd, sampleCountLeft, rightBlockStart, rightBlockEnd, sampleCountRight, detailedRenderData);
                    PopulateRenderDataChunk(PaObjectType.HardwareTask, leftBlockStart, leftBlockEnd, sampleCountLeft, rightBlockStart, rightBlockEnd, sampleCountRight, detailedRenderData);
                }
            }
            // Rebuilds slices, brushes and selection state from whatever rows the buffer now
            // holds.
            this.RecomputeRenderData(renderStart, renderEnd);
        }

        /// <summary>
        /// Used by the recompute actions: sets the sampling density and the buffer that will be
        /// filled.
        /// </summary>
        public void SetRenderData(double in_NumPixelSamples, RenderData in_RenderData)
        {
            m_NumPixelSamples = in_NumPixelSamples;
            m_RenderData = in_RenderData;
        }

        /// <summary>
        /// Reuse actions: 0 samples makes ProcessQuery skip the database.
        /// </summary>
        public override void SetRenderData(RenderData in_RenderData)
        {
            m_NumPixelSamples = 0;
            base.SetRenderData(in_RenderData);
        }

        private void PopulateRenderDataChunk(PaObjectType type, double leftBlockStart, double leftBlockEnd, int sampleCountLeft, double rightBlockStart, double rightBlockEnd, int sampleCountRight, RenderData detailedRenderData)
        {
            // Render left chunk, make it uniformly random
            PaObjectType[] typesRequest = new PaObjectType[1] { type };
            if (sampleCountLeft > 0)
            {
                this.AppendSample(typesRequest, leftBlockStart, leftBlockEnd, sampleCountLeft, 0);
            }

            //(2) Render "cached" data 
            this.AppendRenderData(type, leftBlockEnd, rightBlockStart, detailedRenderData);

            // Render right chunk, make it uniformly random but dependent on prev time
            if (sampleCountRight > 0)
            {
                double lastPrimaryTagEnd = 0;
                if (m_RenderData.DataCount > 0 && m_RenderData.ObjectData[m_RenderData.DataCount - 1].Type == type)
                {
                    lastPrimaryTagEnd = m_RenderData.ObjectData[m_RenderData.DataCount - 1].StartTime;
                }
                this.AppendSample(typesRequest, rightBlockStart, rightBlockEnd, sampleCountRight, lastPrimaryTagEnd);
            }
        }

        private void AppendSample(PaObjectType[] typesRequest, double start, double end, int sampleCount, double startAfter)
        {
            // Appends sampleCount subsampled rows of the requested types for this track in [start,
            // end]. The array and count are passed by ref, so the query can replace the array and
            // advances DataCount.
            m_Timeline.Document.QueryableDatabase.SubsampleQuery(ref m_RenderData.ObjectData, ref m_RenderData.DataCount, startAfter, typesRequest, m_TrackId, start, end, sampleCount);
        }

        /// <summary>
        /// Copies the given type's whole slice from the detailed data, but only when [start, end]
        /// overlaps its sampled range.
        /// </summary>
        private void AppendRenderData(PaObjectType type, double start, double end, RenderData data)
        {
            if (start < data.SampleEnd && end > data.SampleStart)
            {
                // Capacity of three times the current count plus all detailed rows; e.g. 100 and
                // 500 give 800, always enough room for a slice, which can't exceed data.DataCount.
                int maxSpace = 3 * this.m_RenderData.DataCount + data.DataCount;
                if (m_RenderData.ObjectData == null)
                {
                    m_RenderData.ObjectData = new SubsampleRow[maxSpace];
                }
                else if (m_RenderData.ObjectData.Length < maxSpace)
                {
                    Array.Resize(ref m_RenderData.ObjectData, maxSpace);
                }
                double prevTagIndex = 0;
                int startIndex = 0;
                int endIndex = 0;
                // Picks the slice of the detailed data holding this type; only the three drawn
                // types are allowed.
                switch (type)
                {
                    case PaObjectType.Task:
                        {
                            startIndex = data.FirstTask;
                            endIndex = data.FirstTask + data.TaskCount;
                            break;
                        }
                    case PaObjectType.Marker:
                        {
                            startIndex = data.FirstMarker;
                            endIndex = data.FirstMarker + data.MarkerCount;
                            break;
                        }
                    case PaObjectType.HardwareTask:
                        {
                            startIndex = data.FirstHWTask;
                            endIndex = data.FirstHWTask + data.HWTaskCount;
                            break;
                        }
                    default:
                        {
                            throw new InvalidOperationException();
                        }
                }
                if (m_RenderData.DataCount > 0 && m_RenderData.ObjectData[m_RenderData.DataCount - 1].Type == type)
                {
                    prevTagIndex = m_RenderData.ObjectData[m_RenderData.DataCount - 1].StartTime;
                    start = Math.Max(prevTagIndex, start);
                }
                // DataCount advances with every copied row, so later appends land after this
                // slice.
                for (int i = startIndex; i < endIndex; i++, m_RenderData.DataCount++)
                {
                    m_RenderData.ObjectData[m_RenderData.DataCount] = data.ObjectData[i];
                }
            }
        }

        /// <summary>
        /// Puts row i into its type's slice. The first row of a type sets the slice start, which -1
        /// marks as unset, and every row bumps the count; brushes are created from the row's
        /// colors.
        /// </summary>
        protected override void RecomputeRenderDataItem(int i)
        {
            switch (m_RenderData.ObjectData[i].Type)
            {
                case PaObjectType.Task:
                    {
                        if (m_RenderData.FirstTask == -1)
                        {
                            m_RenderData.FirstTask = i;
                        }
                        m_RenderData.TaskCount++;

                        m_Timeline.InitializeRenderData(m_RenderData.ObjectData[i].Color, m_RenderData.ObjectData[i].TextColor, ref m_RenderData.StateData[i]);
                        break;
                    }
                case PaObjectType.Marker:
                    {
                        if (m_RenderData.FirstMarker == -1)
                        {
                            m_RenderData.FirstMarker = i;
                        }
                        m_RenderData.MarkerCount++;

                        m_Timeline.InitializeRenderData(m_RenderData.ObjectData[i].Color, m_RenderData.ObjectData[i].TextColor, ref m_RenderData.StateData[i]);
                        break;
                    }
                case PaObjectType.HardwareTask:
                    {
                        if (m_RenderData.FirstHWTask == -1)
                        {
                            m_RenderData.FirstHWTask = i;
                        }
                        m_RenderData.HWTaskCount++;

                        // Hardware tasks are colored by depth from a fixed palette, wrapping
                        // around: depth 5 with 4 colors uses entry 1.
                        uint depth = m_RenderData.ObjectData[i].Depth;
                        int count = TimelineConsts.HWTrackPalette.Length;
                        uint color = (uint)TimelineConsts.HWTrackPalette[(int)depth % count].ToArgb();
                        
                        m_Timeline.InitializeRenderData(color, 0, ref m_RenderData.StateData[i]);
                        break;
                    }
                // Counter rows are neither counted nor given brushes, so they are never drawn.
                case PaObjectType.Counter:
                    {
                        break;
                    }
            }
        }

        /// <summary>
        /// After the base pass, each marker is cleared and then marked again only if the document's
        /// selection engine reports its id as selected.
        /// </summary>
        protected override void RecomputeExternalSelection()
        {
            base.RecomputeExternalSelection();

            // recompute markers
            for (int i = 0; i < m_RenderData.MarkerCount; ++i)
            {
                int ri = m_RenderData.FirstMarker + i;
                m_RenderData.StateData[ri].Selected = false;
                if (m_Timeline.Document.SelectionProcessingEngine.IsSelected(m_RenderData.ObjectData[ri].Id))
                {
                    this.SetSelected(ri, true);
                }
            }            
        }

        /// <summary>
        /// A marker is selected if its id was picked explicitly, or if the marker band was in the
        /// rectangle (min depth -1), its time lies in the selected range and it isn't excluded.
        /// </summary>
        protected override void RecomputeMouseSelection()
        {
            base.RecomputeMouseSelection();

            // recompute markers
            for (int i = 0; i < m_RenderData.MarkerCount; ++i)
            {
                int ri = m_RenderData.FirstMarker + i;
                m_RenderData.StateData[ri].Selected = false;
                if (m_IdsSelected.Contains(m_RenderData.ObjectData[ri].Id))
                {
                    this.SetSelected(ri, true);
                    continue;
                }
                if (m_MinDepthSelected != -1)
                {
                    continue;
                }
                if (m_RenderData.ObjectData[ri].StartTime <= m_SelectionEndTime && m_RenderData.ObjectData[ri].StartTime >= m_SelectionStartTime && !m_IdsExcluded.Contains(m_RenderData.ObjectData[ri].Id))
                {
                    this.SetSelected(ri, true);
                }
            }            
        }

        /// <summary>
        /// Select-all marks every marker except excluded ids, then lets the base handle the
        /// remaining rows.
        /// </summary>
        protected override void RecomputeAllSelection()
        {
            // recompute markers
            for (int i = 0; i < m_RenderData.MarkerCount; ++i)
            {
                int ri = m_RenderData.FirstMarker + i;
                
                bool flag = !this.m_IdsExcluded.Contains(m_RenderData.ObjectData[ri].Id); ;
                this.SetSelected(ri, flag);
            }

            base.RecomputeAllSelection();
        }

        /// <summary>
        /// Draw order puts hardware bars at the bottom and markers on top. Rows starting past the
        /// window's right edge are skipped, subtasks deeper than 0 are drawn only when shown, and
        /// markers only within the dispatched time range.
        /// </summary>
        protected override void RenderVisibleObjects(Graphics in_Graphics)
        {
            int firstIndex = m_RenderData.FirstHWTask;
            int lastIndex = firstIndex + m_RenderData.HWTaskCount;
            if (m_Timeline.Document.ShowHWTracks)
            {
                for (int i = firstIndex; i < lastIndex; ++i)
                {
                    if (m_RenderData.ObjectData[i].StartTime <= m_Timeline.WindowRightTS)
                    {
                        this.RenderHWTask(in_Graphics, m_RenderData.ObjectData[i], m_RenderData.StateData[i]);
                    }
                }
            }

            firstIndex = m_RenderData.FirstTask;
            lastIndex = firstIndex + m_RenderData.TaskCount;
            for (int i = firstIndex; i < lastIndex; ++i)
            {
                if (m_RenderData.ObjectData[i].StartTime <= m_Timeline.WindowRightTS)
                {
                    if (m_ShowSubtasks || m_RenderData.ObjectData[i].Depth == 0)
                    {
                        this.RenderTask(in_Graphics, m_RenderData.ObjectData[i], m_RenderData.StateData[i]);
                    }
                }
            }

            firstIndex = m_RenderData.FirstMarker;
            lastIndex = firstIndex + m_RenderData.MarkerCount;
            if (m_ShowMarkers)
            {
                for (int i = firstIndex; i < lastIndex; ++i)
                {
                    if (m_RenderData.ObjectData[i].StartTime <= m_RenderDispatchInfo.EndTime)
                    {
                        if (m_ShowMarkers)
                        {
                            if (m_RenderData.ObjectData[i].StartTime >= m_RenderDispatchInfo.StartTime)
                            {
                                this.RenderMarker(in_Graphics, m_RenderData.ObjectData[i], m_RenderData.StateData[i]);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Task bars are 15 pixels tall; selected tasks are drawn even when tasks and markers are
        /// hidden, so a selection stays visible.
        /// </summary>
        protected override void RenderTaskDetail(Graphics in_Graphics, SubsampleRow in_TaskData, StateData in_TaskRenderData, int left, int width, int top) 
        {
            if (in_TaskRenderData.Selected)
            {
                drawBorderedFilledRect(in_Graphics, in_TaskRenderData.BrushAndPens.SelectedColorBrush, in_TaskRenderData.BrushAndPens.SelectedBorderColorPen, left, top, width, 15);
            }
            else if (!this.m_Timeline.HideTasksAndMarkers)
            {
                drawBorderedFilledRect(in_Graphics, in_TaskRenderData.BrushAndPens.NonSelectedColorBrush, in_TaskRenderData.BrushAndPens.NonSelectedBorderColorPen, left, top, width, 15);
            }
        }

        protected override bool DrawText(int width, bool selected)
        {
            // Stacked tasks overlap in one row, so no text is drawn on them.
            if (m_ShowStackedTasks)
            {
                return false;
            }
            return base.DrawText(width, selected);
        }

        /// <summary>
        /// Delegates to the panel so drawing and hit testing use the same row layout.
        /// </summary>
        protected override int ConvertTaskDepthToY(TimelineView timeline, uint depth)
        {
            return m_Panel.ConvertTaskDepthToY(timeline, depth);
        }

        /// <summary>
        /// Matches the 15-pixel row pitch the panel uses for hit testing and drag selection.
        /// </summary>
        protected override int GetTaskHeight()
        {
            return 15;
        }

        #region Overridable Rendering Functions

        /// <summary>
        /// Fill and outline are drawn under DrawLock; C# locks are reentrant, so calling this while
        /// RenderMarker already holds the lock is fine.
        /// </summary>
        private void drawBorderedTriangle(Graphics in_Graphics, Brush brush, Pen pen, Point[] triangle)
        {
            lock (m_Timeline.DrawLock)
            {
                in_Graphics.FillPolygon(brush, triangle);
                in_Graphics.DrawPolygon(pen, triangle);
            }
        }

        /// <summary>
        /// Builds the marker polygon at the marker's X in the shared triangle buffer, then fills it
        /// with selected or normal colors; unselected markers are skipped when hidden.
        /// </summary>
        private void RenderMarker(Graphics in_Graphics, SubsampleRow in_MarkerData, StateData in_MarkerRenderData)
        {
            int left = m_Timeline.ConvertTimeStampToX(in_MarkerData.StartTime);
            TimelineDrawingUtils.ComputeMarkerPolygon(left, ref m_TriangleForReuse);
            lock (m_Timeline.DrawLock)
            {
                if (in_MarkerRenderData.Selected)
                {
                    drawBorderedTriangle(in_Graphics, in_MarkerRenderData.BrushAndPens.SelectedColorBrush, in_MarkerRenderData.BrushAndPens.SelectedBorderColorPen, m_TriangleForReuse);
                }
                else if (!m_Timeline.HideTasksAndMarkers)
                {
                    drawBorderedTriangle(in_Graphics, in_MarkerRenderData.BrushAndPens.NonSelectedColorBrush, in_MarkerRenderData.BrushAndPens.NonSelectedBorderColorPen, m_TriangleForReuse);
                }
            }
        }

        /// <summary>
        /// The row's Color field holds an HWTaskState; both accepted states use the selected brush
        /// and any other state throws. The bar is drawn starting 5 pixels above the track's bottom
        /// edge.
        /// </summary>
        private void RenderHWTask(Graphics in_Graphics, SubsampleRow in_HWTaskData, StateData in_HWTaskRenderData)
        {
            // Note - we assume we can call ConvertTimeStampToX outside the lock ... if this proves wrong, should be changed
            int left = m_Timeline.ConvertTimeStampToX(in_HWTaskData.StartTime);
            int width = m_Timeline.ConvertTimeRangeToWidth(left, in_HWTaskData.EndTime);
            Helpers.sanitizeLeftWidth(ref left, ref width);

            Brush drawBrush;
            lock (m_Timeline.DrawLock)
            {
                switch (((HWTaskState)in_HWTaskData.Color))
                {
                    case HWTaskState.InTracedThreadNotInstrumented:
                    case HWTaskState.InTracedThreadInstrumented:
                        {
                            drawBrush = in_HWTaskRenderData.BrushAndPens.SelectedColorBrush;
                            break;
                        }
                    default:
                        {
                            throw new InvalidOperationException();
                        }
                }

                drawBorderedFilledRect(in_Graphics, drawBrush, in_HWTaskRenderData.BrushAndPens.NonSelectedBorderColorPen, left, m_TrackSize.Height - 5, width, m_TrackSize.Height);
            }
        }

        #endregion

        #region Overrideable Options
        /// <summary>
        /// Sets defaults first so a missing setting falls back to them; the ShowEvents key controls
        /// markers, the same keys the panel reads in SetRenderData.
        /// </summary>
        protected override void GetRenderingOptions()
        {
            base.GetRenderingOptions();

            m_ShowSubtasks = true;
            m_ShowStackedTasks = false;
            m_ShowMarkers = true;
            m_UseIntersectionSelection = true;
            m_ShowSubtasks = SettingsManager.Singleton.Get<bool>(TimelineViewSettings.ms_TimelineViewUri + "ShowSubtasks", m_ShowSubtasks);
            m_ShowStackedTasks = SettingsManager.Singleton.Get<bool>(TimelineViewSettings.ms_TimelineViewUri + "ShowStackedTasks", m_ShowStackedTasks);
            m_ShowMarkers = SettingsManager.Singleton.Get<bool>(TimelineViewSettings.ms_TimelineViewUri + "ShowEvents", m_ShowMarkers);
        }
        #endregion
    }
}
