/*
 * Shows one timeline track as a bitmap built by a render job and handed back with its RenderData.
 * OnThreadComplete moves each result onto the UI thread and stores it in a front or back slot.
 * SetDrawingSurface picks one of those slots as the final surface, which OnPaint copies to the
 * screen before drawing the selection overlay. m_RenderLock guards the slots, and callers and
 * subclasses can reach it through GetRenderLock. Mouse handlers pass drag, zoom and status work to
 * the owning TimelineView, and a hover timer shows tooltips through the HitTest and GetTooltipText
 * hooks that subclasses override.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDock;
using System.Threading;
using PaCore.TaskingEngine;

using PaCore.Panels;

namespace PaCore.PaRoot.TimeLine
{
   #region TimeLine RENDER CLASSES
   public abstract class TrackRenderPanel : Panel
   {
      protected Track m_Parent;
      /// <summary>
      /// Front and Back keep the two latest finished renders; the Final fields refer to one of
      /// these same objects, chosen by SetDrawingSurface, and are not copies.
      /// </summary>
      protected Bitmap m_DrawingSurfaceFront;
      protected Bitmap m_DrawingSurfaceBack;
      protected Bitmap m_DrawingSurfaceFinal;
      protected RenderData m_RenderDataFront;
      protected RenderData m_RenderDataBack;
      protected RenderData m_RenderDataFinal;

      // we need to keep access to these from TrackRenderPanel to make the Profile ascribers cleaner
      internal static class Profile
      {
         /// <summary>
         /// Set once the handles exist, so repeat calls do not create them again.
         /// </summary>
         private static bool Initialized = false;

         internal static GT.Itt.Domain QueryDomain;

         internal static GT.Itt.StringHandle AggregateOnPaintTask;
         internal static GT.Itt.StringHandle NestedRectangleOnPaintTask;
         internal static GT.Itt.StringHandle OverlappingOnPaintTask;
         internal static GT.Itt.StringHandle BarChartOnPaintTask;
         internal static GT.Itt.StringHandle QueueOnPaintTask;
         internal static GT.Itt.StringHandle TCXOnPaintTask;

         internal static GT.Itt.StringHandle AggregateRenderTask;
         internal static GT.Itt.StringHandle NestedRectangleRenderTask;
         internal static GT.Itt.StringHandle OverlappingRenderTask;

         /// <summary>
         /// Calls to this method are compiled in only when the PROFILE symbol is defined, so in
         /// other builds every handle field here stays null.
         /// </summary>
         [Conditional("PROFILE")]
         internal static void DeclareIttDomainsAndStringHandles()
         {
            if (!Initialized)
            {
               QueryDomain = new GT.Itt.Domain("PlatformAnalyzer.TrackRenderPanel");

               AggregateOnPaintTask = new GT.Itt.StringHandle("Aggregate.OnPaint");
               NestedRectangleOnPaintTask = new GT.Itt.StringHandle("NestedRectangle.OnPaint");
               OverlappingOnPaintTask = new GT.Itt.StringHandle("Overlapping.OnPaint");
               BarChartOnPaintTask = new GT.Itt.StringHandle("BarChart.OnPaint");
               QueueOnPaintTask = new GT.Itt.StringHandle("Queue.OnPaint");
               TCXOnPaintTask = new GT.Itt.StringHandle("TXC.OnPaint");

               AggregateRenderTask = new GT.Itt.StringHandle("Aggregate.Render");
               NestedRectangleRenderTask = new GT.Itt.StringHandle("NestedRectangle.Render");
               OverlappingRenderTask = new GT.Itt.StringHandle("Overlapping.Render");

               Initialized = true;
            }
         }
      }

      // end internal profile stuff

      public TrackRenderPanel(Track in_Parent, Point in_Location, Size in_Size)
      {
         // copy in the initialization params
         this.m_Parent = in_Parent;
         // These must be stored before InitializeComponent runs, because it reads them to set
         // Location and Size.
         this.m_InitialLocation = in_Location;
         this.m_InitialSize = in_Size;

         // setup our mouse events
         this.MouseDown += new MouseEventHandler(this.OnMouseDown);
         this.MouseUp += new MouseEventHandler(this.OnMouseUp);
         this.MouseWheel += new MouseEventHandler(this.OnMouseWheel);
         this.MouseEnter += new EventHandler(this.OnMouseEnter);
         this.MouseLeave += new EventHandler(this.OnMouseLeave);
         this.MouseMove += new MouseEventHandler(this.OnMouseMove);
         this.MouseDoubleClick += new MouseEventHandler(this.OnMouseDoubleClick);

         // enable our double buffered draw
         this.DoubleBuffered = true;

         // setup our rendering panel
         this.InitializeComponent();

         // configure the timer for our hover stuff
         m_HoverTimer.Interval = HOVER_TIMER_INTERVAL;
         // The tick fires after HOVER_TIMER_INTERVAL milliseconds (one second) and runs on the UI
         // thread, since this is a WinForms timer.
         m_HoverTimer.Tick += new EventHandler(this.HoverTimer_Tick);

         // hookup to events from the MDI parent to disable the tooltip stuff when the mdi deactivates
         // when children of the mdi are deactivated, we must check the parent to see if the parent is being deactivated, if so the ToolTip must be hidden
         MdiChildForm TempMdiParent = m_Parent.Document.MdiForm;
         // The subscription to the MDI form's Deactivate event stops any pending hover and hides a
         // visible tooltip when the parent form loses activation.
         TempMdiParent.Deactivate += new EventHandler((object sender, EventArgs e) =>
         {
            m_HoverTimer.Stop();
            m_ToolTip.Hide(this);
         });
      }

      /// <summary>
      /// Any state other than Front selects the Back slot, so Final then refers to the back bitmap
      /// and data.
      /// </summary>
      public virtual void SetDrawingSurface(TimelineConsts.RenderState in_RenderState)
      {
         lock (m_RenderLock)
         {
            if (in_RenderState == TimelineConsts.RenderState.Front)
            {
               m_DrawingSurfaceFinal = m_DrawingSurfaceFront;
               m_RenderDataFinal = m_RenderDataFront;
            }
            else
            {
               m_DrawingSurfaceFinal = m_DrawingSurfaceBack;
               m_RenderDataFinal = m_RenderDataBack;
            }
         }
      }

      /// <summary>
      /// Only the RenderData references are cleared. The bitmaps stay, so OnPaint can still draw
      /// the last final surface while GetFinalRenderData returns null.
      /// </summary>
      public virtual void ClearDrawingSurfaces()
      {
         lock (m_RenderLock)
         {
            m_RenderDataFinal = null;
            m_RenderDataFront = null;
            m_RenderDataBack = null;
         }
      }

      /// <summary>
      /// Lets outside code take the same lock that guards the slot fields, so their reads do not
      /// interleave with OnThreadComplete or SetDrawingSurface.
      /// </summary>
      public object GetRenderLock()
      {
         return m_RenderLock;
      }

      /// <summary>
      /// Returns null before the first SetDrawingSurface call and after ClearDrawingSurfaces.
      /// </summary>
      public RenderData GetFinalRenderData()
      {
         return m_RenderDataFinal;
      }

      protected TimelineView Timeline { get { return m_Parent.Timeline; } }
      private void InitializeComponent()
      {
         this.SuspendLayout();
         // 
         // TrackRenderPanel
         // 
         this.BackColor = SystemColors.Control;
         this.AutoSize = false;
         this.Visible = true;
         this.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
         this.Location = m_InitialLocation;
         this.Size = m_InitialSize;
         this.ResumeLayout(false);
      }

      /// <summary>
      /// Receives a finished render, possibly on a worker thread, and records it in the slot named
      /// by the dispatch state.
      /// </summary>
      protected void OnThreadComplete(Bitmap in_DrawingSurface, TimelineConsts.RenderDispatchInfo in_RenderDispatchInfo, RenderData in_RenderData)
      {
         if (this.InvokeRequired)
         {
            // Queues the same call on the UI thread and returns at once, so the slot writes and
            // the timeline callback below always run on the UI thread.
            this.BeginInvoke(new TrackRenderThread.OnThreadCompleteDelegate(this.OnThreadComplete), new object[] { in_DrawingSurface, in_RenderDispatchInfo, in_RenderData });
            return;
         }

         lock (m_RenderLock)
         {
            if (in_RenderDispatchInfo.State == TimelineConsts.RenderState.Front)
            {
               m_DrawingSurfaceFront = in_DrawingSurface;
               m_RenderDataFront = in_RenderData;
               // The timeline is told while m_RenderLock is still held. A state that is neither
               // Front nor Back is dropped and the timeline is not told.
               Timeline.BackgroundUpdateProcessingComplete(m_Parent, in_RenderDispatchInfo);
            }
            else if (in_RenderDispatchInfo.State == TimelineConsts.RenderState.Back)
            {
               m_DrawingSurfaceBack = in_DrawingSurface;
               m_RenderDataBack = in_RenderData;

               Timeline.BackgroundUpdateProcessingComplete(m_Parent, in_RenderDispatchInfo);
            }
         }
      }
      protected override void OnPaint(PaintEventArgs e)
      {
         base.OnPaint(e);
         Bitmap RenderSurface = null;

         // Only the reference is taken under the render lock, so that lock is held briefly and the
         // drawing itself is guarded by the timeline's DrawLock.
         lock (m_RenderLock)
         {
            if (m_DrawingSurfaceFinal != null)
            {
               RenderSurface = m_DrawingSurfaceFinal;
            }
         }

         if (RenderSurface != null)
         {
            lock (Timeline.DrawLock)
            {
               e.Graphics.DrawImage(RenderSurface, 0, 0);
            }
         }

         // Runs on every paint, even when no surface has arrived yet, so the selection overlay
         // always shows.
         RenderSelectionRect(e.Graphics);
      }

      protected virtual void OnMouseMove(object sender, MouseEventArgs e)
      {
         // this timer is used to display an informational tooltip.
         // We don't want the tooltip to pop up when we are zooming in or other mouse
         // functions are going on, so we use a timer to delay the popup as well as
         // to see where the mouse was *after* the timeout.
         m_HoverTimer.Stop();
         // Stopping and then starting restarts the countdown, so a tick comes only after the mouse
         // has been still for a full interval.
         m_HoverTimer.Start();
         if ((e.Button == MouseButtons.Left))
         {
            m_ToolTip.Hide(this);

            // Only an exact Control-alone state skips drag selection; Control together with Shift
            // still updates it.
            if (ModifierKeys != Keys.Control)
            {
               // if the mouse has moved, we do something.
               Point MosPos = PointToScreen(e.Location);
               // The comparison is in screen coordinates, because the stored mouse-down point is
               // kept in screen space, as RenderSelectionRect's PointToClient calls show.
               if (MosPos != Timeline.SelectionRect.MouseDown.m_Point)
               {
                  // update for drag selection
                  Timeline.UpdateTracksForDragSelection();
               }
            }
         }
         m_CurrentCursorPosition = Cursor.Position;
      }

      protected virtual void OnMouseEnter(object sender, EventArgs e)
      {
         // Taking focus matters for tooltips, because ToolTipHitTest returns false while this
         // panel is not focused.
         Infragistics.Win.Utilities.FocusControlWithoutScrollingIntoView(this);
         Timeline.MouseInside = true;
      }

      protected virtual void OnMouseLeave(object sender, EventArgs e)
      {
         Timeline.MouseInside = false;
      }

      protected virtual void OnMouseDown(object sender, MouseEventArgs e)
      {
         m_ToolTip.Hide(this);
         Timeline.MouseIsDown = true;

         if (e.Button == MouseButtons.Left)
         {
            m_LastCursorPosition = PointToClient(Cursor.Position);
         }

         // update the program status bar
         Timeline.Document.UpdateProgramStatus(new StringBuilder(""), false);
      }

      protected virtual void OnMouseDoubleClick(object sender, MouseEventArgs e)
      {
         if (e.Button == MouseButtons.Left)
         {
            m_ToolTip.Hide(this);
            m_LastCursorPosition = PointToClient(Cursor.Position);
         }
      }

      protected virtual void OnMouseUp(object sender, MouseEventArgs e)
      {
         Timeline.MouseIsDown = false;
      }

      protected virtual void OnMouseWheel(object sender, MouseEventArgs e)
      {
         // The timeline handles the wheel first. Zooming here happens only when no mouse button is
         // held and neither Shift nor Alt is pressed.
         m_Parent.Timeline.EnabledPanel_MouseWheel(sender, e as HandledMouseEventArgs);

         if (MouseButtons == MouseButtons.None)
         {
            bool IsShiftPressed = ((Control.ModifierKeys & Keys.Shift) != 0);
            bool IsAltPressed = ((Control.ModifierKeys & Keys.Alt) != 0);

            // zoom in and out
            if (!IsAltPressed && !IsShiftPressed)
            {
               // normalize the delta value
               int delta = e.Delta / 120;

               // zoom
               Timeline.ZoomAtPoint(delta, e.X);
            }
         }
      }

      /// <summary>
      /// The horizontal edges come from the stored timestamps through ConvertTimeStampToX. The
      /// vertical edges come from the stored screen points turned into this panel's client
      /// coordinates.
      /// </summary>
      protected virtual void RenderSelectionRect(Graphics graphics)
      {
         if (Timeline.SelectionRect.Drag == true)
         {
            double CurTime = Timeline.EndTime;
            int FullTimeWidth = Timeline.ConvertTimeStampToX(CurTime);
            int Down = Timeline.ConvertTimeStampToX(Timeline.SelectionRect.MouseDown.m_Time);
            int Drag = Timeline.ConvertTimeStampToX(Timeline.SelectionRect.MouseDrag.m_Time);
            Convert.ToInt32(FullTimeWidth * Timeline.SelectionRect.MouseDown.m_Time / CurTime);
            Point ptDown = this.PointToClient(Timeline.SelectionRect.MouseDown.m_Point);
            int vDown = ptDown.Y;

            Convert.ToInt32(FullTimeWidth * Timeline.SelectionRect.MouseDrag.m_Time / CurTime);
            int vDrag = this.PointToClient(Timeline.SelectionRect.MouseDrag.m_Point).Y;

            Rectangle SelRect = Timeline.SelectionRect.ComputeSelectionRect(new Point(Down, vDown), new Point(Drag, vDrag));
            Rectangle ClientRect = this.ClientRectangle;

            // The outline is drawn only where the selection overlaps this panel. The shaded region
            // below is drawn at full height whether or not a drag is under way.
            if (SelRect.IntersectsWith(ClientRect))
            {
               lock (m_Parent.Timeline.DrawLock)
               {
                  graphics.DrawRectangle(TimelineDrawingUtils.BlackPen, SelRect);
               }
            }
         }

         TimelineDrawingUtils.DrawShadedSelectionRegion(Timeline, graphics, TimelineDrawingUtils.LightGrayBrush, this.Height);
      }

      public void SubmitPriorityRenderTask(TaskEngine.Task in_RenderTask)
      {
         // Sends the task to the shared TaskEngine's priority queue instead of its normal one.
         TaskEngine.Singleton.SchedulePriorityTask(in_RenderTask);
      }

      /// <summary>
      /// -1 means no hit. With this base version, tooltips and context-menu hits never fire unless
      /// a subclass overrides it.
      /// </summary>
      protected virtual int HitTest(Point in_Point)
      {
         return -1;
      }

      protected virtual string GetTooltipText(int index)
      {
         return "";
      }

      /// <summary>
      /// On a hit, this also sets m_ToolTipText as a side effect. HitTest runs under m_RenderLock
      /// so the data it reads is not swapped partway through.
      /// </summary>
      protected virtual bool ToolTipHitTest(Point in_CursorPosition)
      {
         if (!Focused)
         {
            return false;
         }
         lock (m_RenderLock)
         {
            int HitTestValue = HitTest(in_CursorPosition);

            if (HitTestValue != -1)
            {
               m_ToolTipText = GetTooltipText(HitTestValue);
               return true;
            }
         }
         return false;
      }

      private Point m_InitialLocation;
      private Size m_InitialSize;

      protected Object m_RenderLock = new Object();
      protected ToolTip m_ToolTip = new ToolTip();
      protected string m_ToolTipText = "";

      private const int HOVER_TIMER_INTERVAL = 1000;
      protected System.Windows.Forms.Timer m_HoverTimer = new System.Windows.Forms.Timer();
      private Point m_LastCursorPosition = new Point(0, 0);
      private Point m_CurrentCursorPosition = new Point(0, 0);

      private Point m_PreviousPosition = new Point(0, 0);
      /// <summary>
      /// After this many ticks with the cursor in one spot, the tooltip is hidden.
      /// </summary>
      private const int MAX_TOOLTIP_TICKS = 5;

      private int m_numTicks = 0;

      /// <summary>
      /// Example with the mouse resting at a new spot: tick 1 resets the count to 0 and shows the
      /// tooltip, ticks 2 to 5 raise it to 4 and keep showing it, and tick 6 reaches 5 and hides
      /// it.
      /// </summary>
      private void HoverTimer_Tick(object sender, EventArgs e)
      {
         m_HoverTimer.Stop();
         if (Timeline.MouseIsDown == false)
         {
            Point cursorPos = PointToClient(Cursor.Position);

            if (m_PreviousPosition == cursorPos)
            {
               m_numTicks++;
            }
            else
            {
               m_numTicks = 0;
               m_PreviousPosition = cursorPos;
            }

            if (MAX_TOOLTIP_TICKS == m_numTicks)
            {
               m_ToolTip.Hide(this);
               // Dropping the count back to 4 means that if the timer restarts with the cursor at
               // the same spot, the next tick reaches 5 again and hides at once.
               m_numTicks--;
            }
            else
            {
               if (ToolTipHitTest(cursorPos) == true)
               {
                  // The tooltip is placed 22 pixels below the cursor.
                  cursorPos.Y += 22;
                  m_ToolTip.Show(m_ToolTipText, this, cursorPos);
                  // The timer restarts only while a tooltip is showing. A miss or a hide leaves it
                  // stopped until the next mouse move.
                  m_HoverTimer.Start();
               }
               else
               {
                  m_ToolTip.Hide(this);
               }
            }
         }
         else
         {
            m_ToolTip.Hide(this);
         }
      }

      /// <summary>
      /// Uses the same HitTest as tooltips, but takes client coordinates, skips the focus check and
      /// leaves m_ToolTipText unchanged.
      /// </summary>
      protected bool ContextMenuHitTest(int in_PosX, int in_PosY)
      {
         lock (m_RenderLock)
         {
            int HitTestValue = HitTest(new Point(in_PosX, in_PosY));

            if (HitTestValue != -1)
            {
               return true;
            }
         }
         return false;
      }
   }

   #endregion
}
