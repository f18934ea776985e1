/*
 * Renders a timeline track of hardware-task bars into an off-screen bitmap and answers hover
 * queries over it. TCXRenderPanel collects RenderData lists for a front and a back buffer through
 * PrepareForData, then SetRenderData, then RenderDataAllSet. The last of these hands the chosen
 * list to a new TCXRenderThread and submits it as a priority render task. The thread queries the
 * database for hardware tasks in the dispatch time range and paints row separators, task bars
 * coloured by HWTaskState and context-switch colour mode, and a legend. SetDrawingSurface picks
 * the list that matches the shown buffer, so HitTest and GetTooltipText decode indices against
 * that list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PaCore.Utils;
using PaCore.DataBase;
using PaCore.Common;
using PaCore.Panels;

namespace PaCore.PaRoot.TimeLine
{
    /// <summary>
    /// Background renderer for one track. It merges freshly queried hardware tasks with the
    /// per-thread RenderData it was given and draws them row by row, where the row is the task's
    /// Depth.
    /// </summary>
    internal class TCXRenderThread : TrackRenderThread
    {
        /// <summary>
        /// Copies the caller's list into m_HWTaskData, so a later Clear on the panel's front or
        /// back list does not empty what this thread draws. It also fills the shared static CPU
        /// colour tables for rows 0 to in_TrackDepth-1, cycling HWTrackPalette. For example, a
        /// depth of 10 with a 4-colour palette gives rows 0..3, 4..7 and 8..9 the repeating
        /// colours.
        /// </summary>
        public TCXRenderThread(PaCore.Panels.TimelineView in_Timeline,
                               Size                       in_TrackSize, 
                               int                        in_TrackDepth, 
                               uint                       in_CpuId, 
                               List<RenderData>           in_HWTaskData,
                               TimelineConsts.RenderDispatchInfo in_RenderDispatchInfo,
                               bool                       in_UseMultiPassRender,
                               OnThreadCompleteDelegate   in_Callback)
            : base(in_Timeline, in_RenderDispatchInfo, in_TrackSize, 0, in_Callback)
        {
            m_TrackDepth = in_TrackDepth;
            m_CpuId = in_CpuId;
            m_HWTaskData.AddRange(in_HWTaskData);
            m_UseMultiPassRender = in_UseMultiPassRender;

            int numColors = TimelineConsts.HWTrackPalette.Length;

            for (uint i = 0; i < in_TrackDepth; ++i)
            {
                StateData stateData = new StateData();
                uint rowId = 0;
                uint color = (uint)TimelineConsts.HWTrackPalette[(int)i % numColors].ToArgb();

                // Builds brushes and pens for the palette colour into stateData; only the selected
                // brush and selected border pen are kept.
                m_Timeline.InitializeRenderData(color, rowId, ref stateData);
                // The colour dictionaries are static and shared by every render thread; writes
                // happen under DrawLock, and RenderHWTask reads them under the same lock.
                lock (m_Timeline.DrawLock)
                {
                    cpuColorBrush[i] = stateData.BrushAndPens.SelectedColorBrush;
                    cpuColorPen[i] = stateData.BrushAndPens.SelectedBorderColorPen;
                    // Row 0's brush is also stored under key in_TrackDepth, so the table has
                    // entries for keys 0 through in_TrackDepth.
                    if (i == 0)
                    {
                        cpuColorBrush[(uint)in_TrackDepth] = stateData.BrushAndPens.SelectedColorBrush;
                        cpuColorPen[i] = stateData.BrushAndPens.SelectedBorderColorPen;
                    }
                }
            }
            
        }

        /// <summary>
        /// Queries only while m_NumPixelSamples is nonzero. The DrawToSurface step still runs if
        /// m_RenderData was already set some other way.
        /// </summary>
        protected override void Render()
        {
            if (m_NumPixelSamples != 0)
            {
                m_RenderData = new RenderData();
                PaCore.PaObjectModel.PaObjectType[] objTypes = { PaCore.PaObjectModel.PaObjectType.HardwareTask };
                // Asks for hardware-task rows at depth 0 between the dispatch start and end times.
                // The row budget is window width times samples per pixel, e.g. 1200 pixels at 1
                // sample gives at most 1200 rows.
                m_Timeline.Document.QueryableDatabase.SubsampleQuery(ref m_RenderData.ObjectData,
                                                                     ref m_RenderData.DataCount,
                                                                     0, // depth
                                                                     objTypes,
                                                                     0xff00ff,
                                                                     m_RenderDispatchInfo.StartTime,
                                                                     m_RenderDispatchInfo.EndTime,
                                                                     (int)m_Timeline.WindowWidth * m_NumPixelSamples);

                // Must follow the query, because the override below needs DataCount to be filled
                // in.
                RecomputeRenderData(m_RenderDispatchInfo.StartTime, m_RenderDispatchInfo.EndTime);
            }

            if (m_RenderData != null)
                DrawToSurface();
        }

        /// <summary>
        /// After the base recompute, all DataCount queried rows are marked as the hardware-task
        /// range starting at index 0. HitTest and GetTooltipText iterate exactly this
        /// FirstHWTask/HWTaskCount range.
        /// </summary>
        protected override void RecomputeRenderData(double queryStartTime, double queryEndTime)
        {
            base.RecomputeRenderData(queryStartTime, queryEndTime);

            m_RenderData.FirstHWTask = 0;
            m_RenderData.HWTaskCount = m_RenderData.DataCount;
        }

        /// <summary>
        /// Draw order matters: separators first, then task bars, then the legend last so it stays
        /// visible above bars in the bottom rows. The Graphics object is disposed here and is not
        /// kept between renders.
        /// </summary>
        private void DrawToSurface()
        {
            Graphics g = Graphics.FromImage(m_DrawingSurface);

            lock (m_Timeline.DrawLock)
            {
                // Clearing happens under DrawLock like every other GDI call on shared resources in
                // this class.
                g.Clear(SystemColors.Control);
            }

            RenderTrackSeparators(g);
            RenderVisibleTasks(g);
            RenderTrackLegend(g);

            g.Dispose();
        }

        private void RenderVisibleTasks(Graphics in_Graphics)
        {
            if (m_RenderData == null)
                return;

            // In multi-pass mode each state gets its own pass, and later passes paint over earlier
            // ones. InTracedThreadInstrumented bars therefore end up on top wherever bars overlap.
            if (m_UseMultiPassRender)
            {
                RenderHWTaskByState(in_Graphics, HWTaskState.OtherKnownProcess);
                RenderHWTaskByState(in_Graphics, HWTaskState.UnknownProcess);
                RenderHWTaskByState(in_Graphics, HWTaskState.InProcNonTracedThread);
                RenderHWTaskByState(in_Graphics, HWTaskState.InTracedThreadNotInstrumented);
                RenderHWTaskByState(in_Graphics, HWTaskState.InTracedThreadInstrumented);
            }
            else
            {
                // Single pass: queried rows are drawn first with an empty StateData, then each
                // per-thread RenderData over its FirstHWTask..FirstHWTask+HWTaskCount-1 slice.
                // Tasks starting after the dispatch end time are skipped.
                StateData dummyStateData = new StateData();
                for (int i = 0; i < m_RenderData.DataCount; ++i)
                {
                    if (m_RenderData.ObjectData[i].StartTime <= m_RenderDispatchInfo.EndTime)
                        RenderHWTask(in_Graphics, m_RenderData.ObjectData[i], dummyStateData);
                }

                for (int trackIdx = 0; trackIdx < m_HWTaskData.Count; ++trackIdx)
                {
                    int endIdx = m_HWTaskData[trackIdx].FirstHWTask + m_HWTaskData[trackIdx].HWTaskCount;
                    for (int i = m_HWTaskData[trackIdx].FirstHWTask; i < endIdx; ++i)
                    {
                        SubsampleRow currentTask = m_HWTaskData[trackIdx].ObjectData[i];
                        if (currentTask.StartTime <= m_RenderDispatchInfo.EndTime)
                            RenderHWTask(in_Graphics, currentTask, m_HWTaskData[trackIdx].StateData[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Draws only tasks whose Color field, read as an HWTaskState, equals in_State. The first
        /// three states are looked for only in the queried rows, and the two traced-thread states
        /// only in the per-thread RenderData.
        /// </summary>
        private void RenderHWTaskByState(Graphics in_Graphics, HWTaskState in_State)
        {

            StateData dummyStateData = new StateData();
            HWTaskState state = in_State;

            switch (state)
            {
                case HWTaskState.OtherKnownProcess:
                case HWTaskState.UnknownProcess:
                case HWTaskState.InProcNonTracedThread:
                    for (int i = 0; i < m_RenderData.DataCount; ++i)
                    {
                        if ((uint)in_State == m_RenderData.ObjectData[i].Color
                         && m_RenderData.ObjectData[i].StartTime <= m_RenderDispatchInfo.EndTime)
                            RenderHWTask(in_Graphics, m_RenderData.ObjectData[i], dummyStateData);
                    }
                    break;

                case HWTaskState.InTracedThreadNotInstrumented:
                case HWTaskState.InTracedThreadInstrumented:
                    for (int trackIdx = 0; trackIdx < m_HWTaskData.Count; ++trackIdx)
                    {
                        int endIdx = m_HWTaskData[trackIdx].FirstHWTask + m_HWTaskData[trackIdx].HWTaskCount;
                        for (int i = m_HWTaskData[trackIdx].FirstHWTask; i < endIdx; ++i)
                        {
                            if ((uint)in_State == m_HWTaskData[trackIdx].ObjectData[i].Color
                             && m_HWTaskData[trackIdx].ObjectData[i].StartTime <= m_RenderDispatchInfo.EndTime)
                                RenderHWTask(in_Graphics, m_HWTaskData[trackIdx].ObjectData[i], m_HWTaskData[trackIdx].StateData[i]);
                        }
                    }
                    break;

                // Any other state draws nothing; it only writes a line to the console.
                default:
                    {
                        System.Console.WriteLine("error");

                    }
                    break;
            }
        }

        /// <summary>
        /// Maps one task to an 18-pixel bar in row Depth and fills it with the brush for its state
        /// and the current colour mode. SystemIdle tasks are never drawn.
        /// </summary>
        private void RenderHWTask(Graphics in_Graphics, SubsampleRow in_HWTaskData, StateData in_HWTaskRenderData)
        {
            HWTaskState state = (HWTaskState)in_HWTaskData.Color;
            if (state == HWTaskState.SystemIdle)
                return;

            int x1 = m_Timeline.ConvertTimeStampToX(in_HWTaskData.StartTime);
            int x2;

            // Instrumented tasks get their width from ConvertTimeRangeToWidth. Other states
            // subtract pixel positions: start at x=100 and end at x=130 gives width 30, while an
            // end at x=100 gives 0 and the bar is dropped.
            if (HWTaskState.InTracedThreadInstrumented == state)
            {
                x2 = m_Timeline.ConvertTimeRangeToWidth(x1, in_HWTaskData.EndTime);
            }
            else
            {
                // rendering uses inclusive ranges, transform to that
                x2 = m_Timeline.ConvertTimeStampToX(in_HWTaskData.EndTime) - x1;
                if (x2 == 0)
                    return;
            }
            // Left and width are passed by ref to Helpers.sanitizeLeftWidth and may be adjusted
            // before filling.
            Helpers.sanitizeLeftWidth(ref x1, ref x2);

            // Rows are 20 pixels apart, and bars are 18 high. That leaves the 2-pixel band that
            // RenderTrackSeparators fills at 18, 38, 58 and so on.
            int top = ((int)in_HWTaskData.Depth) * 20;
            int height = 18;

            //needed so we can grab the selected brush within a lock
            Brush selectedBrush = m_MyProcessIBrush;

            // Both the brush choice and the fill happen under DrawLock, because cpuColorBrush is a
            // static dictionary that other render threads write.
            lock (m_Timeline.DrawLock)
            {
                switch (state)
                {
                    case HWTaskState.OtherKnownProcess:
                        selectedBrush = m_OtherKnownProcessBrush;
                        break;
                    case HWTaskState.InTracedThreadInstrumented:
                        // If CtxColorMode matches none of these cases, selectedBrush keeps its
                        // m_MyProcessIBrush default.
                        switch (m_Timeline.CtxColorMode)
                        {
                            case TimelineView.ContextSwitchMode.InstrumentedAndNoninstrumented:
                            case TimelineView.ContextSwitchMode.InstrumentedOnly:
                                selectedBrush = m_MyProcessIBrush;
                                break;
                            case TimelineView.ContextSwitchMode.NoninstrumentedOnly:
                            case TimelineView.ContextSwitchMode.UseCPUColor:
                                // Dictionary lookup by Depth: the constructor must have added that
                                // key, otherwise the indexer throws KeyNotFoundException.
                                selectedBrush = cpuColorBrush[in_HWTaskData.Depth];
                                break;
                        }
                        break;
                    // A non-instrumented traced-thread bar gets the non-instrumented colour in
                    // InstrumentedAndNoninstrumented and NoninstrumentedOnly modes. In the other
                    // two modes it takes its row's CPU colour.
                    case HWTaskState.InTracedThreadNotInstrumented:
                        switch (m_Timeline.CtxColorMode)
                        {
                            case TimelineView.ContextSwitchMode.InstrumentedAndNoninstrumented:
                                selectedBrush = m_MyProcessNIBrush;
                                break;
                            case TimelineView.ContextSwitchMode.InstrumentedOnly:
                                selectedBrush = cpuColorBrush[in_HWTaskData.Depth];
                                break;
                            case TimelineView.ContextSwitchMode.NoninstrumentedOnly:
                                selectedBrush = m_MyProcessNIBrush;
                                break;
                            case TimelineView.ContextSwitchMode.UseCPUColor:
                                selectedBrush = cpuColorBrush[in_HWTaskData.Depth];
                                break;
                        }
                        break;
                    case HWTaskState.UnknownProcess:
                        selectedBrush = m_UnknownProcessBrush;
                        break;
                    case HWTaskState.InProcNonTracedThread:
                        selectedBrush = m_InProcUnknownThreadBrush;
                        break;
                    case HWTaskState.SystemIdle:
                        break;
                    default:
                        // Any Color value outside the known states aborts the render with an
                        // exception.
                        throw new InvalidOperationException();
                }
                
                in_Graphics.FillRectangle(selectedBrush, x1, top, x2, height);
            }
        }

        /// <summary>
        /// Draws one 2-pixel bar across the full track width for each row, at y = 18 + 20*row. A
        /// depth of 3 gives bars at 18, 38 and 58.
        /// </summary>
        private void RenderTrackSeparators(Graphics in_Graphics)
        {
            int lineStart = 18;
            int cpuHeight = 0;
            for (int i = 0; i < m_TrackDepth; ++i)
            {
                // m_TrackSeparator is a reused field rather than a local; only its four values
                // matter for each fill.
                m_TrackSeparator.X = 0;
                m_TrackSeparator.Y = lineStart + cpuHeight;
                m_TrackSeparator.Width = m_TrackSize.Width;
                m_TrackSeparator.Height = 2;

                lock(m_Timeline.DrawLock)
                {
                    in_Graphics.FillRectangle(m_SeparatorBrush, m_TrackSeparator.X, m_TrackSeparator.Y,
                                              m_TrackSeparator.Width, m_TrackSeparator.Height);
                }
                cpuHeight += 20;
            }
        }

        /// <summary>
        /// Places the legend in a row ending 5 pixels above the track bottom: Y = height-20 with
        /// height 15. For a 100-pixel track that gives y from 80 to 95. Which items appear depends
        /// on CtxColorMode.
        /// </summary>
        private void RenderTrackLegend(Graphics in_Graphics)
        {
            m_LegendRect.X = 5;
            m_LegendRect.Y = m_TrackSize.Height - 25
                             + 5;
            m_LegendRect.Width = 118;
            m_LegendRect.Height = 15;

            switch (m_Timeline.CtxColorMode)
            {
                case TimelineView.ContextSwitchMode.InstrumentedAndNoninstrumented:
                    // All four items 0..3 appear in this mode. Each AddLegendItem call moves
                    // m_LegendRect.X right by 123, so items sit at x = 5, 128, 251 and 374.
                    for (int i = 0; i < 4; ++i)
                        AddLegendItem(in_Graphics, i);
                    break;

                case TimelineView.ContextSwitchMode.InstrumentedOnly:
                    AddLegendItem(in_Graphics, 0);
                    AddLegendItem(in_Graphics, 2);
                    AddLegendItem(in_Graphics, 3);
                    break;

                case TimelineView.ContextSwitchMode.NoninstrumentedOnly:
                    AddLegendItem(in_Graphics, 1);
                    AddLegendItem(in_Graphics, 2);
                    AddLegendItem(in_Graphics, 3);
                    break;

                case TimelineView.ContextSwitchMode.UseCPUColor:
                    for (int i = 2; i < 4; ++i)
                        AddLegendItem(in_Graphics, i);
                    break;

            }
        }

        /// <summary>
        /// Draws one legend box: a filled, black-outlined 118x15 rectangle with a centred label. It
        /// then advances m_LegendRect.X by 123, which is the box width plus a 5-pixel gap, so calls
        /// must be made left to right.
        /// </summary>
        private void AddLegendItem(Graphics in_Graphics, int in_Item)
        {
            Brush brush = m_MyProcessIBrush;
            string name = "";

            // Item indices 0..4 map to a brush and label; any other index keeps the instrumented
            // brush and an empty label.
            switch (in_Item)
            {
                case 0:
                    brush = m_MyProcessIBrush;
                    name = "     Instrumented Process";
                    break;
                case 1:
                    brush = m_MyProcessNIBrush;
                    name = "Non-instrumented Process";
                    break;
                case 2:
                    brush = m_OtherKnownProcessBrush;
                    name = "          Other Process";
                    break;
                case 3:
                    brush = m_SystemIdleBrush;
                    name = "     System Idle Process";
                    break;
                case 4:
                    brush = m_InProcUnknownThreadBrush;
                    name = " In Proc Untraced Thread";
                    break;
            }
            lock (m_Timeline.DrawLock)
            {
                in_Graphics.FillRectangle(brush, m_LegendRect.X, m_LegendRect.Y, m_LegendRect.Width, m_LegendRect.Height);
                in_Graphics.DrawRectangle(TimelineDrawingUtils.BlackPen, m_LegendRect.X, m_LegendRect.Y, m_LegendRect.Width, m_LegendRect.Height);
    
                // must use rectangle constructor with floats, because in_Graphics.DrawString has no overload with positions in ints
                m_TextLayoutRectForReuse.X = m_LegendRect.X + 1;
                m_TextLayoutRectForReuse.Y = m_LegendRect.Y + 1;
                m_TextLayoutRectForReuse.Width = m_LegendRect.Width - 1; // -1 needed to get correct center for text, as width on this is exact (vs other widths which are exclusive)
                // Text is laid out in a box one pixel inside the outline, using the 13-pixel
                // height of DetailFont.
                m_TextLayoutRectForReuse.Height = 13; // font size

                in_Graphics.DrawString(name,
                                       TimelineDrawingUtils.DetailFont,
                                       m_BlackBrush,
                                       m_TextLayoutRectForReuse);
            }
            m_LegendRect.X += 123;
        }

        /// <summary>
        /// Static brushes built from HWTaskStatePalette indices 0 to 5, one per task-state colour.
        /// They are shared by all instances and threads, which is why they are used under DrawLock.
        /// </summary>
        static private Brush m_MyProcessIBrush          = new SolidBrush(TimelineConsts.HWTaskStatePalette[0]);
        static private Brush m_MyProcessNIBrush         = new SolidBrush(TimelineConsts.HWTaskStatePalette[1]);
        static private Brush m_UnknownProcessBrush      = new SolidBrush(TimelineConsts.HWTaskStatePalette[2]);
        static private Brush m_InProcUnknownThreadBrush = new SolidBrush(TimelineConsts.HWTaskStatePalette[3]);
        static private Brush m_OtherKnownProcessBrush   = new SolidBrush(TimelineConsts.HWTaskStatePalette[4]);
        static private Brush m_SystemIdleBrush          = new SolidBrush(TimelineConsts.HWTaskStatePalette[5]);

        static private Brush m_SeparatorBrush = new SolidBrush(SystemColors.ControlDarkDark);
        
        /// <summary>
        /// Row-indexed CPU colours filled by every constructor call; keys run from 0 to the track
        /// depth, and a later thread overwrites entries an earlier one wrote.
        /// </summary>
        static private Dictionary<uint, Brush> cpuColorBrush = new Dictionary<uint, Brush>();
        static private Dictionary<uint, Pen> cpuColorPen = new Dictionary<uint, Pen>();

        private uint                  m_CpuId;
        private int                   m_TrackDepth;
        /// <summary>
        /// Samples per pixel for the subsample query; 0 disables querying in Render.
        /// </summary>
        private int                   m_NumPixelSamples = 1;
        private Brush                 m_BlackBrush = new SolidBrush(Color.Black);
        private Rectangle             m_TrackSeparator = new Rectangle();
        private Rectangle             m_LegendRect = new Rectangle();
        private RectangleF            m_TextLayoutRectForReuse = new RectangleF(); // used in AddLegendItem

        private bool                  m_UseMultiPassRender;
        /// <summary>
        /// This thread's own copy of the per-thread RenderData entries it was given.
        /// </summary>
        private List<RenderData> m_HWTaskData = new List<RenderData>();
    }

    /// <summary>
    /// Windows Forms panel for the track. It owns the front and back RenderData lists, starts
    /// render threads, and maps mouse positions to tooltip text.
    /// </summary>
    internal class TCXRenderPanel : TrackRenderPanel
    {
        public TCXRenderPanel(TCXTrack in_Parent, System.Drawing.Point in_Location, Size in_Size, uint in_TrackId)
            : base(in_Parent, in_Location, in_Size)
        {
            //name must be set for control lookup to work (find control in view)
            Name = "TCXPanel";

            MouseHover += TCXRenderPanel_MouseHover;

            // The multi-pass flag is read once per panel from settings under the key made from
            // ms_TCXPanelUri plus ms_UseMultiPassRender, defaulting to false.
            m_UseMultiPassRender = SettingsManager.Singleton.Get<bool>(ms_TCXPanelUri + ms_UseMultiPassRender, false);

            m_TrackId = in_TrackId;

        }

        /// <summary>
        /// Under m_RenderLock, after the base call, m_HWTaskDataFinal is pointed at the list that
        /// matches the chosen buffer. Hit testing then decodes indices against that list.
        /// </summary>
        public override void SetDrawingSurface(TimelineConsts.RenderState in_RenderState)
        {
            lock (m_RenderLock)
            {
                base.SetDrawingSurface(in_RenderState);

                if (in_RenderState == TimelineConsts.RenderState.Front)
                    m_HWTaskDataFinal = m_HWTaskDataFront;
                else
                    m_HWTaskDataFinal = m_HWTaskDataBack;

            }
        }

        /// <summary>
        /// Nulling m_HWTaskDataFinal makes HitTest return -1 until SetDrawingSurface is called
        /// again.
        /// </summary>
        public override void ClearDrawingSurfaces()
        {
            lock (m_RenderLock)
            {
                base.ClearDrawingSurfaces();

                m_HWTaskDataFinal = null;
                m_HWTaskDataFront.Clear();
                m_HWTaskDataBack.Clear();
            }
        }

        /// <summary>
        /// Appends to the front or back list. Entries with no hardware tasks are dropped, so every
        /// stored entry has HWTaskCount &gt; 0. Any other state throws.
        /// </summary>
        public void SetRenderData(RenderData in_RenderData, TimelineConsts.RenderState in_State)
        {
            if (in_State == TimelineConsts.RenderState.Front)
            {
                if (in_RenderData.HWTaskCount > 0)
                    m_HWTaskDataFront.Add(in_RenderData);
            }
            else if (in_State == TimelineConsts.RenderState.Back)
            {
                if (in_RenderData.HWTaskCount > 0)
                    m_HWTaskDataBack.Add(in_RenderData);
            }
            else
            {
                throw new InvalidOperationException();
            }
        }

        /// <summary>
        /// Must come after all SetRenderData calls for that state. The thread copies the list at
        /// construction, so entries added afterwards are not drawn.
        /// </summary>
        public void RenderDataAllSet(TimelineConsts.RenderDispatchInfo in_RenderDispatchInfo)
        {
            List<RenderData> hwTaskData = null;

            if (in_RenderDispatchInfo.State == TimelineConsts.RenderState.Front)
                hwTaskData = m_HWTaskDataFront;
            else if (in_RenderDispatchInfo.State == TimelineConsts.RenderState.Back)
                hwTaskData = m_HWTaskDataBack;
            else
                throw new InvalidOperationException();

            TCXRenderThread renderThread = new TCXRenderThread(Timeline,
                                                               Size,
                                                               m_Parent.TrackDepth,
                                                               (m_TrackId & 0xf),
                                                               hwTaskData,
                                                               in_RenderDispatchInfo,
                                                               m_UseMultiPassRender,
                                                               OnThreadComplete);

            SubmitPriorityRenderTask(renderThread);
        }

        /// <summary>
        /// Empties the list for the dispatch state unless the action reuses detail. On reuse the
        /// old entries stay, and new SetRenderData calls add to them.
        /// </summary>
        public void PrepareForData(TimelineConsts.RenderDispatchInfo in_RenderDispatchInfo)
        {
            lock (m_RenderLock)
            {
                if (in_RenderDispatchInfo.Action != TimelineConsts.RenderAction.ReuseDetail
                    && in_RenderDispatchInfo.Action != TimelineConsts.RenderAction.ReuseDetailThenRecompute)
                {
                    if (in_RenderDispatchInfo.State == TimelineConsts.RenderState.Front)
                        m_HWTaskDataFront.Clear();
                    else if (in_RenderDispatchInfo.State == TimelineConsts.RenderState.Back)
                        m_HWTaskDataBack.Clear();
                    else
                        throw new InvalidOperationException();
                }
            }
        }


        protected override void RenderSelectionRect(Graphics graphics)
        {

        }

        /// <summary>
        /// Stores the pointer position on the timeline before base handling, so the base handler
        /// sees the updated value.
        /// </summary>
        protected override void OnMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            m_Parent.Timeline.MousePos = e.Location;
            base.OnMouseMove(sender, e);
        }

        /// <summary>
        /// Returns a flat index that GetTooltipText decodes. The first
        /// m_RenderDataFinal.HWTaskCount indices are queried rows, followed by each per-thread
        /// entry's tasks in list order. topState is shared across all calls, so a later hit only
        /// wins with a state value at least as high. The queried rows are checked last and override
        /// any earlier hit they match.
        /// </summary>
        protected override int HitTest(System.Drawing.Point in_Point)
        {
            int hitIndex = -1;

            HWTaskState topState = HWTaskState.SystemIdle;
            if (m_HWTaskDataFinal != null && m_RenderDataFinal != null)
            {

                // Offsets start after the queried rows. With 50 queried tasks and entries of 10
                // and 5, local hit 2 in the second entry becomes 2+50+10 = 62.
                int currentRenderIndex = m_RenderDataFinal.HWTaskCount;
                foreach (RenderData data in m_HWTaskDataFinal)
                {
                    if (data.HWTaskCount > 0)
                    {
                        int localIndex = HitTest(in_Point, data, ref topState);
                        if (localIndex != -1)
                            hitIndex = localIndex + currentRenderIndex;
                        currentRenderIndex += data.HWTaskCount;
                    }
                }

                int renderDataIndex = HitTest(in_Point, m_RenderDataFinal, ref topState);
                if (renderDataIndex != -1)
                    hitIndex = renderDataIndex;
            }

            return hitIndex;
        }

        /// <summary>
        /// Scans the task range for bars under the point, using the same 20-pixel row pitch and
        /// 18-pixel height as RenderHWTask. It keeps the hit with the highest HWTaskState numeric
        /// value, and the later task wins on a tie. The return value is relative to FirstHWTask,
        /// and state is updated in place.
        /// </summary>
        protected int HitTest(System.Drawing.Point in_Point, RenderData in_RenderData, ref HWTaskState state)
        {
            int hitIndex = -1;

            for (int i = 0; i < in_RenderData.HWTaskCount; ++i)
            {
                int index = i + in_RenderData.FirstHWTask;
                if (in_RenderData.ObjectData[index].Type != PaCore.PaObjectModel.PaObjectType.HardwareTask)
                    throw new InvalidOperationException("Non hardware task found within hw task indices.");

                int left = Timeline.ConvertTimeStampToX(in_RenderData.ObjectData[index].StartTime);
                // A bar starting right of the point cannot contain it, so it is skipped before
                // computing its width.
                if (left > in_Point.X)
                    continue;

                int top = ((int)in_RenderData.ObjectData[index].Depth) * 20;
                int width = Timeline.ConvertTimeRangeToWidth(left, in_RenderData.ObjectData[index].EndTime);

                if (!Helpers.PointInRect(in_Point.X, in_Point.Y, left, top, width, 18))
                    continue;

                HWTaskState actualState = (HWTaskState)in_RenderData.ObjectData[index].Color;

                if ((int)actualState >= (int)state)
                {
                    hitIndex = i;
                    state = actualState;

                    // Scanning stops once an instrumented traced-thread task is hit.
                    if (HWTaskState.InTracedThreadInstrumented == state)
                        break;
                }
            }

            return hitIndex;
        }

        /// <summary>
        /// Reverses HitTest's numbering. Index 62 with 50 queried tasks becomes 12; subtracting the
        /// first entry's 10 leaves 2, which is below the second entry's 5, so row FirstHWTask+2 of
        /// that entry is used. It assumes m_RenderDataFinal is set, which HitTest requires before
        /// it returns a hit.
        /// </summary>
        protected override string GetTooltipText(int index)
        {
            SubsampleRow row = new SubsampleRow();
            bool foundRow = false;

            if (index < m_RenderDataFinal.HWTaskCount)
            {
                row = m_RenderDataFinal.ObjectData[m_RenderDataFinal.FirstHWTask + index];
                foundRow = true;
            }
            else
            {
                index -= m_RenderDataFinal.HWTaskCount;
                foreach (RenderData data in m_HWTaskDataFinal)
                {
                    if (index < data.HWTaskCount)
                    {
                        row = data.ObjectData[data.FirstHWTask + index];
                        foundRow = true;
                        break;
                    }
                    index -= data.HWTaskCount;
                }
            }

            // Idle tasks and indices that match no row give an empty string. Traced-thread states
            // get only the wall-time line, and other processes are named from row.Name.
            if (foundRow && row.Type == PaCore.PaObjectModel.PaObjectType.HardwareTask)
            {
                HWTaskState state = (HWTaskState)row.Color;
                if (state == HWTaskState.SystemIdle)
                    return "";

                double sStart = row.StartTime, sEnd = row.EndTime;

                string stateStr = "";
                if (state == HWTaskState.OtherKnownProcess)
                    stateStr = "Other Process: " + row.Name + "\r\n";
                else if (state == HWTaskState.InProcNonTracedThread)
                    stateStr = "Untraced Thread\r\n";
                else if (state == HWTaskState.UnknownProcess)
                    stateStr = "Unknown Process\r\n";

                // Wall time is end minus start, formatted with the document's time-unit formatter.
                stateStr += String.Format("Wall Time: {0}", m_Parent.Document.TimeUnitFormatter.ToStringWithUnit(sEnd - sStart));
                return stateStr;
            }

            return "";
        }

        /// <summary>
        /// On hover, shows whatever text is currently held in m_ToolTipText.
        /// </summary>
        void TCXRenderPanel_MouseHover(object sender, EventArgs e)
        {
            m_ToolTip.SetToolTip(this, m_ToolTipText);
        }

        /// <summary>
        /// Settings key prefix: the panel's full type name followed by a dot.
        /// </summary>
        public static String ms_TCXPanelUri = typeof(TCXRenderPanel).FullName + '.';
        public static String ms_UseMultiPassRender = "UseMultiPassTCXRender";

        private bool m_UseMultiPassRender;

        private List<RenderData> m_HWTaskDataFront = new List<RenderData>();
        private List<RenderData> m_HWTaskDataBack = new List<RenderData>();
        private List<RenderData> m_HWTaskDataFinal;
        private object               m_TCXRenderLock = new object();

        private uint m_TrackId;

        public delegate void OnThreadCompleteDelegate(Bitmap                in_DrawingSurface,
                                                      TimelineConsts.RenderDispatchInfo in_RenderDispatchInfo,
                                                      RenderData in_RenderData);

    }
}
