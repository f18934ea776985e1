/*
 * Renders one timeline track into its own bitmap on a task-engine worker thread, then passes the
 * bitmap, the dispatch info and the render data to a callback. Execute runs Render and then the
 * callback. In the selectable variant, Render settles the rendering options and makes sure a
 * RenderData exists. It then runs the subclass query and marks tasks as selected, either through
 * the document's selection engine or through the mouse range and id lists. Last, it clears the
 * surface and draws the shaded selection band and the visible objects. The id lists from
 * SetSelectedRenderData are read during selection, so they have to be set before the task runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using PaCore.Common;
using PaCore.PaRoot.TimeLine;
using PaCore.Utils;
using System.Diagnostics;
using PaCore.TaskingEngine;
using PaCore.DataBase;
using PaCore.PaObjectModel;
using PaCore.Logging;
using PaCore.Panels;


namespace PaCore.PaRoot.TimeLine
{
    abstract class TrackRenderThread : TaskEngine.Task
    {
        /// <summary>
        /// Invoked on the worker thread with the finished bitmap, the dispatch info given at
        /// construction and the render data built by Render.
        /// </summary>
        public delegate void OnThreadCompleteDelegate(Bitmap in_DrawingSurface, TimelineConsts.RenderDispatchInfo in_RenderDispatchInfo, RenderData in_RenderData);

        /// <summary>
        /// The task is tied to the document's queryable database, so closing that database in the
        /// task engine cancels this render. Bitmap throws when either size is zero or negative.
        /// </summary>
        public TrackRenderThread(TimelineView in_Timeline, TimelineConsts.RenderDispatchInfo in_RenderDispatchInfo, Size in_TrackSize, uint in_TrackId, OnThreadCompleteDelegate in_Callback)
            : base(in_Timeline.Document.QueryableDatabase)
        {
            m_Timeline = in_Timeline;
            m_RenderDispatchInfo = in_RenderDispatchInfo;
            m_TrackSize = in_TrackSize;
            m_TrackId = in_TrackId;
            m_Callback = in_Callback;

            m_DrawingSurface = new Bitmap(in_TrackSize.Width, in_TrackSize.Height);
        }

        protected abstract void Render();

        /// <summary>
        /// Resets the sample window to the queried range and marks tasks, markers and hardware
        /// tasks as empty (first index -1, count 0); later steps fill in the real ranges.
        /// m_RenderData must already exist here.
        /// </summary>
        protected virtual void RecomputeRenderData(double queryStartTime, double queryEndTime)
        {
            m_RenderData.SampleStart = queryStartTime;
            m_RenderData.SampleEnd = queryEndTime;
            m_RenderData.FirstTask = -1;
            m_RenderData.FirstMarker = -1;
            m_RenderData.FirstHWTask = -1;
            m_RenderData.TaskCount = 0;
            m_RenderData.MarkerCount = 0;
            m_RenderData.HWTaskCount = 0;
        }

        #region TaskEngine.Task overrides

        /// <summary>
        /// If Render throws, the callback is skipped and the exception reaches the worker thread's
        /// handler.
        /// </summary>
        protected override void Execute()
        {
            Render();

            m_Callback(m_DrawingSurface, m_RenderDispatchInfo, m_RenderData);
        }

        #endregion

        #region Protected members

        /// <summary>
        /// Reference to owner (timeline).
        /// </summary>
        protected TimelineView m_Timeline;

        protected TimelineConsts.RenderDispatchInfo m_RenderDispatchInfo;

        protected Size m_TrackSize;

        protected uint m_TrackId;


        protected OnThreadCompleteDelegate m_Callback;

        /// <summary>
        /// Surface to render into.
        /// </summary>
        protected Bitmap m_DrawingSurface;

        /// <summary>
        /// Null until SetRenderData supplies one or Render creates one; this same object is what
        /// the callback receives.
        /// </summary>
        protected RenderData m_RenderData;

        #endregion
    }

    abstract class SelectableRenderThread : TrackRenderThread
    {
        protected delegate void StateSetDelegate(int index, bool state);

        public SelectableRenderThread(TimelineView in_Timeline, TimelineConsts.RenderDispatchInfo in_RenderDispatchInfo, Size in_TrackSize, uint in_TrackId, OnThreadCompleteDelegate in_Callback)
            : base(in_Timeline, in_RenderDispatchInfo, in_TrackSize, in_TrackId, in_Callback)
        {
        }

        /// <summary>
        /// Supplying the RenderData from an earlier pass lets RecomputeRenderData reuse its
        /// StateData array when that array is long enough.
        /// </summary>
        public virtual void SetRenderData(RenderData in_RenderData)
        {
            m_RenderData = in_RenderData;
        }

        /// <summary>
        /// Makes Render ask the document's selection engine instead of using the mouse range;
        /// nothing here sets the flag back to false.
        /// </summary>
        public void SetHasExternalSelection()
        {
            m_HasExternalSelection = true;
        }

        /// <summary>
        /// Time bounds are compared with object start and end times; both depth bounds are
        /// inclusive.
        /// </summary>
        public void SetSelectedRenderData(double in_StartTimeSelected, double in_EndTimeSelected, int in_MinDepthSelected, int in_MaxDepthSelected)
        {
            m_SelectionStartTime = in_StartTimeSelected;
            m_SelectionEndTime = in_EndTimeSelected;
            m_MinDepthSelected = in_MinDepthSelected;
            m_MaxDepthSelected = in_MaxDepthSelected;
        }

        /// <summary>
        /// Both lists are copied, so later changes by the caller do not affect this render.
        /// </summary>
        public void SetSelectedRenderData(List<Id> in_IdsSelected, List<Id> in_IdsExcluded)
        {
            m_IdsSelected = new List<Id>(in_IdsSelected);
            m_IdsExcluded = new List<Id>(in_IdsExcluded);
        }

        protected override void Render()
        {
            // Options are fixed first because the selection pass reads m_UseIntersectionSelection.
            GetRenderingOptions();

            if (m_RenderData == null)
            {
                m_RenderData = new RenderData();
            }

            ProcessQuery();

            if (m_HasExternalSelection)
            {
                RecomputeExternalSelection();
            }
            else
            {
                RecomputeMouseSelection();
            }

            // The check runs only when the query returned objects; an empty track draws without
            // either array.
            if (m_RenderData.DataCount > 0)
            {
                if (m_RenderData.ObjectData == null || m_RenderData.StateData == null)
                {
                    throw new InvalidOperationException("Can't render without RenderData.");
                }
            }

            DrawToSurface();
        }

        /// <summary>
        /// The selection band is drawn before the objects so they paint over it.
        /// </summary>
        protected void DrawToSurface()
        {
            Graphics g = Graphics.FromImage(m_DrawingSurface);
            lock (m_Timeline.DrawLock)
            {
                g.Clear(TimelineDrawingUtils.DefaultBackColor);
            }

            RenderSelectionRect(g);

            RenderVisibleObjects(g);

            g.Dispose();
        }

        /// <summary>
        /// Text needs more than 24 pixels, because RenderTask insets the text 6 pixels on each
        /// side; a 30-pixel task leaves 18 pixels for text. When HideTasksAndMarkers is set, only
        /// selected items get text.
        /// </summary>
        protected virtual bool DrawText(int width, bool selected)
        {
            if (!selected && m_Timeline.HideTasksAndMarkers)
            {
                return false;
            }

            return width > 24;
        }

        protected abstract void ProcessQuery();

        protected abstract void RenderVisibleObjects(Graphics in_Graphics);

        protected virtual void RenderTask(Graphics in_Graphics, SubsampleRow in_TaskData, StateData in_RenderData)
        {
            int left = m_Timeline.ConvertTimeStampToX(in_TaskData.StartTime);
            int width = m_Timeline.ConvertTimeRangeToWidth(left, in_TaskData.EndTime);
            int top = ConvertTaskDepthToY(m_Timeline, in_TaskData.Depth);

            // A task lying wholly left of the view is skipped, for example left -50 with width 40.
            if (left + width < 0)
            {
                return;
            }
            Helpers.sanitizeLeftWidth(ref left, ref width);

            RenderTaskDetail(in_Graphics, in_TaskData, in_RenderData, left, width, top);

            if (DrawText(width, in_RenderData.Selected))
            {
                // Example: left 100 and width 40 give a text box at X 106 that is 28 wide, one
                // pixel below the task top.
                m_TextLayoutRectForReuse.X = left + 6;
                m_TextLayoutRectForReuse.Y = top + 1;
                m_TextLayoutRectForReuse.Width = width - 12;
                m_TextLayoutRectForReuse.Height = GetTaskHeight() - 2;

                lock (m_Timeline.DrawLock)
                {
                    in_Graphics.DrawString(in_TaskData.Name, TimelineDrawingUtils.DetailFont,
                                            in_RenderData.BrushAndPens.TextColorBrush, m_TextLayoutRectForReuse);
                }
            }
        }

        protected abstract void RenderTaskDetail(Graphics in_Graphics, SubsampleRow in_TaskData, StateData in_RenderData,
                                                    int left, int width, int top);

        protected abstract int ConvertTaskDepthToY(TimelineView timeline, uint depth);

        protected abstract int GetTaskHeight();

        /// <summary>
        /// Intersection selection is the default; an override that clears the flag makes the mouse
        /// selection require full containment instead.
        /// </summary>
        protected virtual void GetRenderingOptions()
        {
            m_UseIntersectionSelection = true;
        }

        /// <summary>
        /// Besides the flag, this widens the start/end bounds that RenderSelectionRect falls back
        /// on; selected items spanning 2..5 and 4..9 give a band of 2..9.
        /// </summary>
        protected void SetSelected(int index, bool state)
        {
            m_RenderData.StateData[index].Selected = state;
            m_MinStart = Math.Min(m_MinStart, m_RenderData.ObjectData[index].StartTime);
            m_MaxEnd = Math.Max(m_MaxEnd, m_RenderData.ObjectData[index].EndTime);
        }

        protected override void RecomputeRenderData(double queryStartTime, double queryEndTime)
        {
            base.RecomputeRenderData(queryStartTime, queryEndTime);

            // The array is only reallocated when it is too short, so a reused array may be longer
            // than DataCount; only the first DataCount entries are recomputed.
            if (m_RenderData.StateData == null || m_RenderData.StateData.Length < m_RenderData.DataCount)
            {
                m_RenderData.StateData = new StateData[m_RenderData.DataCount];
            }

            Debug.Assert(m_RenderData.ObjectData != null);

            for (int i = 0; i < m_RenderData.DataCount; i++ )
            {
                RecomputeRenderDataItem(i);
            }
        }

        protected abstract void RecomputeRenderDataItem(int i);

        /// <summary>
        /// Selects every task and marker whose id is not in the excluded list, and widens the
        /// selection bounds for each of them.
        /// </summary>
        protected virtual void RecomputeAllSelection()
        {
            for (int i = 0; i < m_RenderData.TaskCount; i++)
            {
                int index = m_RenderData.FirstTask + i;
                bool bSelected = !m_IdsExcluded.Contains(m_RenderData.ObjectData[index].Id);
                SetSelected(index, bSelected);
            }

            for (int i = 0; i < m_RenderData.MarkerCount; i++)
            {
                int index = m_RenderData.FirstMarker + i;
                bool bSelected = !m_IdsExcluded.Contains(m_RenderData.ObjectData[index].Id);
                SetSelected(index, bSelected);
            }
        }

        /// <summary>
        /// These start inverted, so a pass that selects nothing leaves start greater than end and
        /// no band is drawn. They are not reset between uses of one instance.
        /// </summary>
        private double m_MinStart = Double.MaxValue;
        private double m_MaxEnd = Double.MinValue;

        /// <summary>
        /// Only tasks are visited; marker and hardware-task state entries keep whatever value they
        /// already had.
        /// </summary>
        protected virtual void RecomputeExternalSelection()
        {
            for (int i = 0; i < m_RenderData.TaskCount; i++)
            {
                int index = m_RenderData.FirstTask + i;

                //Default to not selected in the pass.
                m_RenderData.StateData[index].Selected = false;

                if (m_Timeline.Document.SelectionProcessingEngine.IsSelected(m_RenderData.ObjectData[index].Id))
                {
                    SetSelected(index, true);
                }
            }
        }

        /// <summary>
        /// With these defaults the range test fails for any finite start time, so nothing is
        /// selected by range until SetSelectedRenderData sets the bounds.
        /// </summary>
        protected double m_SelectionStartTime = Double.MaxValue;
        protected double m_SelectionEndTime = Double.MinValue;
        protected int m_MinDepthSelected = Int32.MinValue;
        protected int m_MaxDepthSelected = Int32.MinValue;

        /// <summary>
        /// An explicitly selected id wins over both the range and the exclusion list. Otherwise the
        /// object must lie within the depth bounds and pass the time test, and it must not be
        /// excluded. With a selection of 10..20, a task at 15..25 is selected in intersection mode
        /// but not in containment mode.
        /// </summary>
        protected virtual void RecomputeMouseSelection()
        {
            for (int i = 0; i < m_RenderData.TaskCount; i++)
            {
                int index = m_RenderData.FirstTask + i;

                //Default to not selected in the pass.
                m_RenderData.StateData[index].Selected = false;

                if (m_IdsSelected.Contains(m_RenderData.ObjectData[index].Id))
                {
                    SetSelected(index, true);
                    continue;
                }
                else if (m_MaxDepthSelected >= m_RenderData.ObjectData[index].Depth && m_MinDepthSelected <= m_RenderData.ObjectData[index].Depth)
                {
                    bool bValid = false;
                    if (m_UseIntersectionSelection)
                    {
                        if (m_RenderData.ObjectData[index].StartTime <= m_SelectionEndTime && m_RenderData.ObjectData[index].EndTime >= m_SelectionStartTime)
                        {
                            bValid = true;
                        }
                    }
                    else if (m_RenderData.ObjectData[index].StartTime >= m_SelectionStartTime && m_RenderData.ObjectData[index].EndTime <= m_SelectionEndTime)
                    {
                        bValid = true;
                    }

                    if (bValid && !m_IdsExcluded.Contains(m_RenderData.ObjectData[index].Id))
                    {
                        SetSelected(index, true);
                    }
                }
            }
        }

        /// <summary>
        /// Wider shapes get a fill inset by one pixel and an outline drawn width-1 by height-1,
        /// because DrawRectangle covers one extra pixel. A 10-wide rectangle fills 8 pixels from
        /// left+1, with its border spanning left..left+9. Shapes 2 pixels wide or less get a plain
        /// fill.
        /// </summary>
        protected void drawBorderedFilledRect(Graphics in_Graphics, Brush brush, Pen pen, int left, int top, int width, int height)
        {
            if (width > 2)
            {
                lock (m_Timeline.DrawLock)
                {
                    in_Graphics.FillRectangle(brush, left + 1, top + 1, width - 2,
                                           height - 2);
                    in_Graphics.DrawRectangle(pen, left, top, width - 1, height - 1);
                }
            }
            else
            {
                lock (m_Timeline.DrawLock)
                {
                    in_Graphics.FillRectangle(brush, left, top, width, height);
                }
            }
        }

        protected RectangleF m_TextLayoutRectForReuse = new RectangleF();

        protected HashSet<PaObjectType> m_SelectableTypes = new HashSet<PaObjectType>();

        /// <summary>
        /// The timeline's own selection for this track is used first. Otherwise the band falls back
        /// to the bounds of the objects selected in this pass, which is why Render runs the
        /// selection step before DrawToSurface. The band is shaded over the full track height.
        /// </summary>
        protected void RenderSelectionRect(Graphics in_Graphics)
        {
            double startSelect, endSelect;
            if (!m_Timeline.SelectionExistsInTrack(m_TrackId, out startSelect, out endSelect))
            {
                startSelect = m_MinStart;
                endSelect = m_MaxEnd;
            }

            if (startSelect <= endSelect)
            {
                TimelineDrawingUtils.DrawShadedRegion(m_Timeline, in_Graphics, TimelineDrawingUtils.GrayBrush, m_TrackSize.Height, startSelect, endSelect);
            }
        }

        protected bool m_UseIntersectionSelection;

        protected bool m_HasExternalSelection;

        protected List<Id> m_IdsSelected;
        protected List<Id> m_IdsExcluded;
    }
}
