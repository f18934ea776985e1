/*
 * Abstract base for timeline tracks: a user control docked to the top, with a TrackLabel on the
 * left and a render panel that subclasses supply. The constructor already calls ComputeHeight
 * through InitializeComponent, so overrides can only rely on state set before that point, such as
 * TrackDepth; fields set in a subclass constructor body are not assigned yet. Changing
 * TrackEnabled clears drawing on disable, may clear selection in every track, and always asks the
 * timeline to recompute rendering. The render, selection and highlight hooks do nothing here and
 * return nothing useful until a subclass overrides them.
 */
#region using

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using PaCore.SelectionProcessingEngine;
using PaCore.PaRoot;
using PaCore.PaRoot.TimeLine;
using PaCore.PaObjectModel;

#endregion // using

namespace PaCore.Panels
{
    public abstract class Track : UserControl
    {
        public abstract TrackRenderPanel RenderPanel { get; }
        protected abstract int ComputeHeight();

        /// <summary>
        /// Used to marshal RefreshTrack onto the UI thread.
        /// </summary>
        private delegate void voidRenderState(TimelineConsts.RenderState in_RenderState);

        #region Constants

        /// <summary>
        /// ARGB values picked by SetColor. The ORT, CPU and GPU colors share one value.
        /// </summary>
        private const uint AGG_TRACK_COLOR = 0xFF005500;
        private const uint ORT_TRACK_COLOR = 0xFF000088;
        private const uint CPU_TRACK_COLOR = 0xFF000088;
        private const uint GPU_TRACK_COLOR = 0xFF000088;
        private const uint NRT_TRACK_COLOR = 0xFF777777;
        private const uint HWT_TRACK_COLOR = 0xFF550000;
        private const uint CUS_TRACK_COLOR = 0xFF800080;
        private const uint QUE_TRACK_COLOR = 0xFF008080;

        #endregion

        public Track(PaRoot.PaRoot in_PaRoot, PaCoreDocument in_Document, TimelineView in_Timeline, string in_Handle, string in_Id,
            uint in_TrackId, int in_Width, int in_Depth, TrackType in_Type)
        {
            PaRoot = in_PaRoot;
            PaCoreDocument = in_Document;

            Timeline = in_Timeline;
            TrackHandle = in_Handle;
            TrackId = in_Id;
            TrackTid = in_TrackId;
            TrackType = in_Type;
            // The stored width is 18 pixels less than the width passed in.
            TrackWidth = in_Width - 18;
            TrackDepth = in_Depth;
            // m_TrackEnabled starts false, so this assignment runs the setter and dispatches a
            // Recompute render before the control is laid out.
            TrackEnabled = true;

            // Runs before InitializeComponent. Types with no case in SetColor, such as
            // ThreadContextSwitch, keep TrackColor 0.
            SetColor();
            InitializeComponent();
        }

        public void UpdateTrackHeight(bool in_ShowStackedTasks)
        {
            // Width is taken as the current width minus 18, and the height comes from
            // ComputeHeight. The label is resized to the track's full height and placed at the
            // left edge, with layout suspended for both controls.
            var trackWidth = this.Width - 18;
            int height = ComputeHeight();

            this.SuspendLayout();
            m_TrackLabel.SuspendLayout();
            this.Size = new Size(trackWidth, height);
            m_TrackLabel.Size = new Size(TimelineConsts.TrackLabelWidth, this.Size.Height);
            m_TrackLabel.Location = new Point(0, 0);
            this.ResumeLayout(false);
            m_TrackLabel.ResumeLayout(false);
        }

        /// <summary>
        /// Move the track. (This gets called when the enabled/disabled state changes).
        /// </summary>
        public void MoveTrack()
        {
            // Disabled tracks are not repositioned.
            if (TrackEnabled)
                Timeline.RepositionTrack(this, Timeline.GetContainingUltraPanel(this));
        }

        #region Work
        public virtual void ClearSelection()
        {
            // derived tracks will implement this.
        }

        /// <summary>
        /// The base version adds nothing and returns false.
        /// </summary>
        public virtual bool GetDragSelectionSet(List<RectangleSelectionRange> in_Ranges, List<HashSet<PaObjectType>> in_SelectableTypes)
        {
            // derived tracks will implement this.
            return false;
        }

        public virtual void ClearHighlight()
        {
            // derived tracks will implement this.
        }

        public virtual void Render(TimelineConsts.RenderDispatchInfo in_RenderDispatchInfo)
        {
            // derived tracks will implement this.
        }

        public virtual void RefreshTrack(TimelineConsts.RenderState in_RenderState)
        {
            // Can be called from any thread. Off the UI thread it posts itself with BeginInvoke
            // and returns at once.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new voidRenderState(RefreshTrack), in_RenderState);
                return;
            }
            // The drawing surface is set before Refresh, so the repaint uses the new render state.
            RenderPanel.SetDrawingSurface(in_RenderState);
            this.Refresh();
        }

        public Point PointToTimeline(Point in_p)
        {
            // Converts from track client coordinates to those of the containing panel by way of
            // screen coordinates.
            return Timeline.GetContainingUltraPanel(this).PointToClient(this.PointToScreen(in_p));
        }
        #endregion

        #region Simple Accessors
        public string TrackHandle { get; private set; }
        public string TrackId { get; private set; }
        public uint TrackTid { get; private set; }
        public double TrackStartTime { get; protected set; }
        public TrackType TrackType { get; private set; }
        public uint TrackColor { get; private set; }
        public bool TrackEnabled
        {
            get { return m_TrackEnabled; }
            // Runs only on a real change. Disabling clears the render panel's surfaces and, unless
            // this is an AggregateTrack, clears selection in every track. Both directions then
            // dispatch a Recompute render.
            set { if (m_TrackEnabled != value)  { m_TrackEnabled = value;
               
                    if (!m_TrackEnabled)
                    {
                        RenderPanel.ClearDrawingSurfaces();
                        if (!(this is AggregateTrack))
                            Timeline.ClearSelectionInAllTracks();       // clear selections
                    }
                    Timeline.DispatchRender(TimelineConsts.RenderAction.Recompute);
                } }
        }
        public PaRoot.PaRoot PaRoot { get; private set; }
        public PaCoreDocument PaCoreDocument { get; private set; }
        public PaCoreDocument Document
        {
            get { return PaCoreDocument; }
        }

        public TimelineView Timeline { get; private set; }
        public int TrackDepth { get; protected set; }
        public int TrackWidth { get; private set; }
        /// <summary>
        /// The control's current height, which ComputeHeight or the label height set.
        /// </summary>
        public int TrackHeight
        {
            get { return this.Height; }
        }
       
        #endregion // Accessors

        #region Initialization internals
        private TrackLabel m_TrackLabel;

        private bool m_TrackEnabled;
        #endregion

        /// <summary>
        /// Sizes the control from TrackWidth and ComputeHeight, docks it to the top and adds a
        /// TrackLabel. Context-switch tracks get a label built with false and no toggle handler,
        /// while all other tracks wire the toggle button. If the label is taller than the computed
        /// height, the track takes the label's height instead.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.Location = new Point(0, 0);

            int height = ComputeHeight();
            this.Size = new Size(TrackWidth, height);
            this.BorderStyle = BorderStyle.FixedSingle;
            
            this.Name = "TrackPanel";
            this.Visible = true;
            this.Enabled = true;
            this.Dock = DockStyle.Top;
           
            System.Diagnostics.Debug.Assert(TrackType != TrackType.None);
            if (TrackType == TrackType.ThreadContextSwitch)
            {
                m_TrackLabel = new TrackLabel(false, TrackHandle, this);
            }
            else
            {
                m_TrackLabel = new TrackLabel(true, TrackHandle, this);
                m_TrackLabel.ToggleButton.Click += new EventHandler(TrackRenderer_ToggleButtonClicked);
            }
            
            // Windows forms gets mad if the child is bigger than the parent, so we scale the
            // parent up to match the child instead.
            var trackLabelSize = m_TrackLabel.Size;
            this.Size = (trackLabelSize.Height > height)
                ? new Size(TrackWidth, m_TrackLabel.Size.Height)
                : new Size(TrackWidth, height);

            this.Controls.Add(m_TrackLabel);

            this.ResumeLayout(false);
        }

        private void SetColor()
        {           
            // Only the listed types set a color; any other type leaves TrackColor unchanged.
            switch (TrackType)
            {
                case TrackType.Aggregate:
                    TrackColor = AGG_TRACK_COLOR;
                    break;

                case TrackType.OverlappedRectangle:
                case TrackType.Frame:   // is a demoted track. Use ort color
                case TrackType.Event:   // events are a derivative of OR tasks, so we render the same color
                    TrackColor = ORT_TRACK_COLOR;
                    break;

                case TrackType.NestedRectangle:
                    TrackColor = NRT_TRACK_COLOR;
                    break;

                case TrackType.CPU:
                    TrackColor = CPU_TRACK_COLOR;
                    break;

                case TrackType.GPU:
                    TrackColor = GPU_TRACK_COLOR;
                    break;

                case TrackType.Custom:
                    TrackColor = CUS_TRACK_COLOR;
                    break;

                case TrackType.Queue:
                    TrackColor = QUE_TRACK_COLOR;
                    break;
            }
        }

        #region Events
        private void TrackRenderer_ToggleButtonClicked(object sender, EventArgs e)
        {
            // Reached only from the toggle button of tracks that are not context-switch tracks.
            // The timeline handles the toggle for this track.
            Timeline.ToggleEnabledDisabledTrack(this);
        }


        #endregion // Events
    }
}
