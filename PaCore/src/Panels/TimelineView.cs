using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

// Third party
using Infragistics.Win.Misc;
using Infragistics.Win;

// Internal
using PaCore.Common;
using PaCore.Utils;
using PaCore.PaRoot;
using PaCore.PaObjectModel;
using PaCore.DataBase;
using PaCore.PaRoot.TimeLine;
using PaCore.SelectionProcessingEngine;

namespace PaCore.Panels
{
	/// <summary>
	/// Events and data associated with a collection of rectangles arranged by
	/// instrumentation group and thread.
	/// </summary>
	public class TimelineView : PAPanelView
	{
		#region Constants
		/// <summary>
		/// Milliseconds for m_SampleTimer. A ...ThenRecompute render restarts the timer, so a full
		/// Recompute runs only after input has been quiet this long; a burst of scroll or zoom
		/// events therefore triggers one recompute, not one per event.
		/// </summary>
		private const int SAMPLE_TIMER_INTERVAL = 420;
		private const int ZOOM_DELTA = 8;

		// Keys
		public const int WM_KEYDOWN = 0x0100;
		/// <summary>
		/// These are compared with Message.Msg in ProcessCmdKey and ProcessKeyPreview to send
		/// presses to OnKeyDown and releases to OnKeyUp.
		/// </summary>
		public const int WM_KEYUP = 0x0101;
		#endregion

		#region Constants

		/// <summary>
		/// Scroll bar units per pixel of drawing width: Maximum is set to WindowWidth * largess, so
		/// a 1000 pixel window gives a 0..10000 range. The same value is the floor for LargeChange
		/// and the cut-off in HScroll_ValueChanged between relative panning (moves of at most 10
		/// units) and absolute thumb jumps.
		/// </summary>
		private const int largess = 10;		// How many zigs in the scroll-bar per track zig. HScrollBar has 65k "values" but seems to be lying.
         
		// Default bars in frame
		private const int DEFAULT_RENDER_THRESHOLD = 1; //<! These should have designated state.

		#endregion

		#region earlier ItemContainer Constants
		// Salient thread IDs
        internal const uint ORT_PID_TID = 0xFF00FF;
        /// <summary>
        /// Base id for aggregate tracks: InitializeView registers the default aggregate track under
        /// this key, and CreateNewAggregateTrack adds the current aggregate count to it for each
        /// further one.
        /// </summary>
        internal const uint AT_PID_TID = 0xE000E000;
        internal const uint TCX_PID_TID = 0xE000F000;
		#endregion

		#region Constructor
		/// <summary>
		/// Initializes a new instance of the PaCore.Panels.TimelineView class
		/// </summary>
		public TimelineView(PaRoot.PaRoot in_PaRoot, PaCore.PaRoot.PaCoreDocument in_Document) : base(in_Document)
		{
			// The document reference kept here supplies the trace bounds (Start, End, Duration)
			// that every zoom and scroll calculation below clamps against.
			m_PaCoreDocument = in_Document;
			m_PaRoot = in_PaRoot;

			// Validates the settings pertaining to the TimelineView
			TimelineViewSettings.ValidateTimelineViewSettings();

			// Clients may register to get notifications about changes in state.
			PaCore.Common.SettingsManager.Singleton.AddListener(TimelineViewSettings.ms_TimelineViewUri, new PaCore.Common.SettingsManager.Listeners(OnSettingsChanged));

			// Must run before the ruler and scroll bar are built, because they are parented into
			// m_TimeRulerPanel and m_ScrollPanel, which InitializeComponent creates.
			InitializeComponent();

			// Initialize the time ruler
			m_TimeRuler = new PaCore.PaRoot.TimeLine.TimeRuler(this);
			// Offset by TrackLabelWidth so the ruler's x origin lines up with the track drawing
			// area rather than the label column; the anchors let it stretch with the panel from
			// the initial 1024 width.
			m_TimeRuler.Parent = m_TimeRulerPanel.ClientArea;
			m_TimeRuler.Height = 23;
			m_TimeRuler.Location = new Point(TimelineConsts.TrackLabelWidth, 3);
			m_TimeRuler.Width = 1024;
			m_TimeRuler.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

			// Initialize the horizontal scroll bar
			m_HScroll = new System.Windows.Forms.HScrollBar();
			m_HScroll.Parent = m_ScrollPanel.ClientArea;
			m_HScroll.Enabled = true;
			// Hidden at first; SetScreenBoundsAndScroll shows it only when the visible span
			// differs from the whole trace duration.
			m_HScroll.Visible = false;
			m_HScroll.Location = new Point(TimelineConsts.TrackLabelWidth, 0);
			m_HScroll.Width = 1024;
			m_HScroll.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			m_HScroll.Height = SystemInformation.HorizontalScrollBarHeight;
			// Initial value only; SetScreenBoundsAndScroll replaces it with a tenth of the thumb
			// size each time the window changes. The arrow keys pan by this amount.
			m_HScroll.SmallChange = 40;	// pixels/pivot-distance-in-pixels e.g. 40 pixel pivot.
			m_HScroll.ValueChanged += new System.EventHandler(this.HScroll_ValueChanged);
			m_HScroll.Resize += new System.EventHandler(this.HScroll_Resize);

			// Initialize the vertical scroll bar
			m_VScroll = m_SWTrackPanel.VerticalScrollProperties;

			m_ShowDistance = false;
			m_MouseInside = false;

			m_SampleTimer.Interval = SAMPLE_TIMER_INTERVAL;
			// Windows Forms timer ticks run on the UI thread, so SampleTimer_Tick can call
			// DispatchRender directly.
			m_SampleTimer.Tick += new System.EventHandler(this.SampleTimer_Tick);

			// The stored integer is accepted only in [InstrumentedAndNoninstrumented, Invalid),
			// that is 0 to 3; a stored -1, 4 or 7 falls back to InstrumentedAndNoninstrumented.
			// Invalid itself is rejected because the test is >=.
			int ctxSwitchMode = SettingsManager.Singleton.Get<int>(TimelineViewSettings.ms_TimelineViewUri + "ContextSwitchMode" , (int)ContextSwitchMode.InstrumentedAndNoninstrumented);
			if (ctxSwitchMode < (int)ContextSwitchMode.InstrumentedAndNoninstrumented || ctxSwitchMode >= (int)ContextSwitchMode.Invalid)
			{
				m_ContextSwitchMode = ContextSwitchMode.InstrumentedAndNoninstrumented;
			}
			else
			{
				m_ContextSwitchMode = (ContextSwitchMode)ctxSwitchMode;
			}
		}

		#endregion //Constructor

		#region Component Designer generated code
		/// <summary>
		/// Builds a one-column table with three rows: a 25 pixel ruler row, a filling row for
		/// m_TimelinePanel and an 18 pixel scroll bar row. The three track panels and two splitters
		/// are created and styled here but not placed into m_TimelinePanel; UpdatePanels adds them
		/// according to the document's display flags. Both splitters share the same two Appearance
		/// objects, so restyling one restyles the other. Controls.Add is passed m_TimeRuler and
		/// m_HScroll before the constructor creates them; the constructor's Parent assignments
		/// attach them.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance buttonAppearance = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance splitterAppearance = new Infragistics.Win.Appearance();
			m_TableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			m_TimeRulerPanel = new UltraPanel();
			m_TimelinePanel = new UltraPanel();
			m_SWTrackPanel = new UltraPanel();
			m_UltraSplitterLogical = new UltraSplitter();
			m_LogicalTrackPanel = new UltraPanel();
			m_UltraSplitterHW = new UltraSplitter();
			m_HWTrackPanel = new UltraPanel();
			m_ScrollPanel = new UltraPanel();
			this.SuspendLayout();
			m_TableLayoutPanel.SuspendLayout();
			m_TimeRulerPanel.SuspendLayout();
			m_TimelinePanel.SuspendLayout();
			m_SWTrackPanel.SuspendLayout();
			m_LogicalTrackPanel.SuspendLayout();
			m_HWTrackPanel.SuspendLayout();
			m_ScrollPanel.SuspendLayout();
			// 
			// m_TableLayoutPanel
			// 
			m_TableLayoutPanel.ColumnCount = 1;
			m_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			m_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			m_TableLayoutPanel.Controls.Add(m_TimeRulerPanel, 0, 0);
			m_TableLayoutPanel.Controls.Add(m_TimelinePanel, 0, 1);
			m_TableLayoutPanel.Controls.Add(m_ScrollPanel, 0, 2);
			m_TableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			m_TableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			m_TableLayoutPanel.Name = "TableLayoutPanel";
			m_TableLayoutPanel.RowCount = 3;
			m_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			m_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			m_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
			m_TableLayoutPanel.Size = new System.Drawing.Size(1024, 800);
			m_TableLayoutPanel.TabIndex = 0;
			// 
			// m_TimeRulerPanel
			// 
			m_TimeRulerPanel.ClientArea.Controls.Add(m_TimeRuler);
			m_TimeRulerPanel.Location = new System.Drawing.Point(0, 0);
			m_TimeRulerPanel.Name = "TimelinePanel";
			m_TimeRulerPanel.Size = new System.Drawing.Size(1024, 28);
			m_TimeRulerPanel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
			m_TimeRulerPanel.BorderStyle = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
			m_TimeRulerPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			m_TimeRulerPanel.TabIndex = 1;
			// 
			// m_TimelinePanel
			// 
			m_TimelinePanel.Dock = System.Windows.Forms.DockStyle.Fill;
			m_TimelinePanel.Location = new System.Drawing.Point(0, 0);
			m_TimelinePanel.Size = new System.Drawing.Size(1024, 800);
			m_TimelinePanel.AutoScroll = false;
			m_TimelinePanel.TabIndex = 2;
			// 
			// m_SWTrackPanel
			// 
			m_SWTrackPanel.Size = new System.Drawing.Size(1024, 0);
			m_SWTrackPanel.AutoScroll = true;
			m_SWTrackPanel.TabIndex = 3;
			m_SWTrackPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			// 
			// m_UltraSplitterLogical
			// 
			splitterAppearance.BackColor = System.Drawing.SystemColors.ControlDark;
			m_UltraSplitterLogical.Appearance = splitterAppearance;
			m_UltraSplitterLogical.BackColor = System.Drawing.SystemColors.ControlDark;
			buttonAppearance.BackColor = System.Drawing.Color.DarkBlue;
			m_UltraSplitterLogical.ButtonAppearance = buttonAppearance;
			m_UltraSplitterLogical.HotTrackingAppearance = buttonAppearance;
			m_UltraSplitterLogical.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
			m_UltraSplitterLogical.BorderStyle = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
			m_UltraSplitterLogical.BackColor = System.Drawing.SystemColors.Control;
			m_UltraSplitterLogical.Cursor = System.Windows.Forms.Cursors.HSplit;
			m_UltraSplitterLogical.Name = "ultraSplitterLogical";
			m_UltraSplitterLogical.Dock = System.Windows.Forms.DockStyle.Top;
			m_UltraSplitterLogical.Size = new System.Drawing.Size(1024, 7);
			m_UltraSplitterLogical.RestoreExtent = 185;
			m_UltraSplitterLogical.TabIndex = 4;
			m_UltraSplitterLogical.Enabled = true;
			m_UltraSplitterLogical.Visible = true;
			m_UltraSplitterLogical.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
			// 
			// m_LogicalTrackPanel
			// 
			m_LogicalTrackPanel.Size = new System.Drawing.Size(1024, 0);
			m_LogicalTrackPanel.AutoScroll = true;
			m_LogicalTrackPanel.TabIndex = 5;
			m_LogicalTrackPanel.Dock = System.Windows.Forms.DockStyle.Top;
			// 
			// m_UltraSplitterHW
			// 
			splitterAppearance.BackColor = System.Drawing.SystemColors.ControlDark;
			m_UltraSplitterHW.Appearance = splitterAppearance;
			m_UltraSplitterHW.BackColor = System.Drawing.SystemColors.ControlDark;
			buttonAppearance.BackColor = System.Drawing.Color.DarkBlue;
			m_UltraSplitterHW.ButtonAppearance = buttonAppearance;
			m_UltraSplitterHW.HotTrackingAppearance = buttonAppearance;
			m_UltraSplitterHW.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
			m_UltraSplitterHW.BorderStyle = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
			m_UltraSplitterHW.BackColor = System.Drawing.SystemColors.Control;
			m_UltraSplitterHW.Cursor = System.Windows.Forms.Cursors.HSplit;
			m_UltraSplitterHW.Name = "ultraSplitter1";
			m_UltraSplitterHW.Dock = System.Windows.Forms.DockStyle.Bottom;
			m_UltraSplitterHW.Size = new System.Drawing.Size(1024, 7);
			m_UltraSplitterHW.RestoreExtent = 185;
			m_UltraSplitterHW.TabIndex = 6;
			m_UltraSplitterHW.Enabled = true;
			m_UltraSplitterHW.Visible = true;
			m_UltraSplitterHW.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
			// 
			// m_HWTrackPanel
			// 
			m_HWTrackPanel.Size = new System.Drawing.Size(1024, 0);
			m_HWTrackPanel.AutoScroll = true;
			m_HWTrackPanel.TabIndex = 7;
			m_HWTrackPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			// 
			// m_ScrollPanel
			// 
			m_ScrollPanel.ClientArea.Controls.Add(m_HScroll);
			m_ScrollPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			m_ScrollPanel.Margin = new System.Windows.Forms.Padding(0, 0, 18, 0);
			m_ScrollPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			m_ScrollPanel.Location = new System.Drawing.Point(0, 0);
			m_ScrollPanel.Name = "ScrollPanel";
			m_ScrollPanel.Size = new System.Drawing.Size(1024, 18);
			m_ScrollPanel.TabIndex = 8;
			m_ScrollPanel.AutoScroll = false;
			// 
			// TimelineView
			// 
			this.Controls.Add(m_TableLayoutPanel);
			m_TableLayoutPanel.ResumeLayout(false);
			m_TimeRulerPanel.ResumeLayout(false);
			m_TimelinePanel.ResumeLayout(false);
			m_SWTrackPanel.ResumeLayout(false);
			m_LogicalTrackPanel.ResumeLayout(false);
			m_HWTrackPanel.ResumeLayout(false);
			m_ScrollPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#region Public Methods

		//! Rerender
		public void ResetZoom()
		{
			// Shows the whole trace; because the span then equals the trace duration,
			// SetScreenBoundsAndScroll also hides the horizontal scroll bar.
			SetScreenBoundsAndScroll(m_PaCoreDocument.TraceInformation.Start, m_PaCoreDocument.TraceInformation.End);
		}

		//! Rerender
		public void ZoomAtCenter(int in_ZoomTicks)
		{
			// Pivoting at the window's middle pixel keeps the timestamp at the centre of the
			// screen fixed while the span shrinks or grows.
			ZoomAtPoint(in_ZoomTicks, WindowWidth / 2);
		}

		//! Rerender
		public void ZoomAtPoint(int in_ZoomTicks, int in_ViewportXtarget)
		{
			// Calculations below require that this parameter be within the window boundaries
			in_ViewportXtarget = Helpers.Clamp(0, in_ViewportXtarget, WindowWidth - 1);

			// Each tick changes the factor by 0.1: +1 gives 1.1 (span becomes 1/1.1, about 91
			// percent), -1 gives 0.9 (about 111 percent). From +90 ticks up the factor stops at
			// 10, and from -9 ticks down it stops at 0.1, a tenfold widening.
			double zoomFactor = Helpers.Clamp(
				0.1, //<! zoom factor must be > 0.
				1.0 + (in_ZoomTicks * 0.1),
				10.0 //<! 10 should probably be a constant defined in timelineview.  Motivation is to limit the amount of zoom otherwise the screen becomes just a solid blur
				);

			double currentWidthTS = (WindowRightTS - WindowLeftTS);
			double newWidthTS = (currentWidthTS / zoomFactor);
			// A fraction of the window width, not a timestamp: 0 at the left edge and just under 1
			// at the right after the clamp above.
			double viewportXTS = (double) in_ViewportXtarget / (double) WindowWidth;
			double targetPositionInTS = WindowLeftTS + viewportXTS * (WindowRightTS - WindowLeftTS);
			// Worked example: window 1000..2000, WindowWidth 500, pivot x 100, factor 2. The
			// fraction is 0.2, the target is 1200, the new width is 500, xOffset is 100, so the
			// new window is 1100..1600 and 1200 stays at 20 percent of the screen.
			double xOffset = viewportXTS * newWidthTS;
			double rightDelta = newWidthTS - xOffset;
			double newLeftTS = targetPositionInTS - xOffset;
			double newRightTS = targetPositionInTS + rightDelta;

			//constrain to the bounds of the trace file
			if (newLeftTS < m_PaCoreDocument.TraceInformation.Start)
			{
				//shift newRight out by the amt newLeft is going off screen
				double tmp = newLeftTS;
				// Pinning left to Start while pushing right out by the same overshoot keeps the
				// zoomed width: Start 0 with a proposed -50..450 becomes 0..500.
				newLeftTS = m_PaCoreDocument.TraceInformation.Start;
				newRightTS += m_PaCoreDocument.TraceInformation.Start - tmp;
			}

			if (newRightTS > m_PaCoreDocument.TraceInformation.End)
			{
				double tmp = newRightTS;
				// Symmetric shift for the right edge. When the left edge is already at Start it is
				// not moved; if the new width is wider than the trace the left may still fall
				// before Start, and SetScreenBoundsAndScroll clamps it again.
				newRightTS = m_PaCoreDocument.TraceInformation.End;
				//shift newLeft left by the amt newRight is off screen
				if (newLeftTS > m_PaCoreDocument.TraceInformation.Start) //<! perhaps not be necessary to verify.
				{
					newLeftTS -= (tmp - m_PaCoreDocument.TraceInformation.End);
				}
			}

			//rerender
			SetScreenBoundsAndScroll(newLeftTS, newRightTS);
		}
		
		/*
		Definition of accessors of the scroll bar components.  On this instance of the TimelineView.
		These are primarily used by the panel to render a corresponding left label column for each track.
		i.e. the panel must know the total height of each track, and in particular how much each track has been
		vertically scrolled.
		*/

		public HScrollBar HScrollBar
		{
			get 
			{
				return m_HScroll;
			}
		}

		/// <summary>
		/// Current vertical offset of the software track panel, read by code that must keep each
		/// track's label aligned with its scrolled rectangles.
		/// </summary>
		public int VScrollBarValue
		{
			get 
			{
				return m_VScroll.Value;
			}
		}

		/// <summary>
		/// True only while H is held: OnKeyDown sets it and OnKeyUp clears it, each followed by a
		/// ReuseDetail render so tracks can redraw without their task and marker rectangles.
		/// </summary>
		public bool HideTasksAndMarkers { get; private set; }

		//! Use this to selectively ignore key modifiers state when the left mouse might be down.
		public bool MouseIsDown { get; set; }

		/// <summary>
		/// Marks the wheel event Handled when the arguments are HandledMouseEventArgs, which stops
		/// the control's default wheel scrolling; other argument types pass through untouched.
		/// </summary>
		public void EnabledPanel_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// http://stackoverflow.com/questions/1718554/disable-mouse-wheel-in-uc-tabls-tab-control
			// http://stackoverflow.com/questions/16384798/mousewheel-event-to-ignored-in-listbox
			HandledMouseEventArgs cast = e as HandledMouseEventArgs;
			if(cast != null)
			{
				cast.Handled = true;
			}
		}

		public bool MouseInside
		{
			get
			{
				return m_MouseInside;
			}
			set
			{
				m_MouseInside = value;
				// Each of these mouse and distance setters refreshes the ruler at once so the
				// change is repainted; as with any control access they belong on the UI thread.
				m_TimeRuler.Refresh();
			}
		}

		public System.Drawing.Point MousePos
		{
			get
			{
				return m_MousePos;
			}
			set
			{
				m_MousePos = value;
				m_TimeRuler.Refresh();
			}
		}

		public System.Drawing.Point InitialMousePos
		{
			get
			{
				return m_InitialMousePos;
			}
			set
			{
				m_InitialMousePos = value;
				m_TimeRuler.Refresh();
			}
		}

		/// <summary>
		/// Returns true when the key is consumed; ProcessCmdKey then skips the base handler.
		/// Modifier state comes from Control.ModifierKeys, the live keyboard state, not from bits
		/// in in_KeyCode.
		/// </summary>
		public bool OnKeyDown(Keys in_KeyCode)
		{
			bool retVal = false;

			Keys keyCode = (in_KeyCode & Keys.KeyCode);
			bool shift = (ModifierKeys & Keys.Shift) != 0;
			bool ctrl = (ModifierKeys & Keys.Control) != 0;
			bool alt = (ModifierKeys & Keys.Alt) != 0;

			// While selection processing runs, pressing Ctrl shows the wait cursor;
			// SelectionProcessingStopped puts the default cursor back if it is still showing.
			if (ctrl && m_SelectionInProcess)
			{
				Cursor.Current = Cursors.WaitCursor;
			}

			// A bare Shift or Ctrl press is not consumed, so the base class still sees the
			// modifier.
			if ((keyCode == Keys.ShiftKey || keyCode == Keys.ControlKey))
			{
				return false;
			}

			Keys keys = in_KeyCode & Keys.KeyCode;
			switch (keys)
			{
			case Keys.W: // Zoom
			case Keys.Oemplus:
			case Keys.Add:
				{
					// With Shift held no zoom happens, but the key still counts as handled.
					if (!shift)
						ZoomAtCenter(1);
					retVal = true;
					break;
				}

			case Keys.S: // Zoom
			case Keys.OemMinus:
			case Keys.Subtract:
				{
					if (!shift)
						ZoomAtCenter(-1);
					retVal = true;
					break;
				}

			case Keys.NumPad0: // Reset zoom
			case Keys.D0:
				{
					// Without Ctrl the digit is left unconsumed for the base handler.
					if(ctrl)
					{
						ResetZoom();
						retVal = true;
					}
					break;
				}

            case Keys.C:
                {
                    // Copies the first selected task name found in track list order;
                    // GetFirstSelectedTaskName returns "" when nothing is selected, and the
                    // clipboard is left alone then. retVal stays false, so the base still receives
                    // Ctrl+C.
                    if (ctrl)
                    {
                        string taskToCopy = GetFirstSelectedTaskName();
                        if (!taskToCopy.Equals(""))
                            Clipboard.SetText(taskToCopy);
                    }
                    break;   
                }

			// Ctrl+E and Ctrl+2 both centre the current selection at the present zoom level, while
			// Ctrl+1 zooms to fit it with padding.
			case Keys.E: // center selection
				{
					if(ctrl)
					{
						CenterSelection();
						retVal = true;
					}
					break;
				}

			case Keys.D1: // fit selection
				{
                    if (ctrl)
					{
						FitSelectionToScreen();
						retVal = true;
						break;
					}
					break;
				}
			case Keys.D2: // center selection
				{
					if(ctrl)
					{
						CenterSelection();
						retVal = true;
					}
					break;
				}
            case Keys.F: //Focus find
                {
                    // Needs no modifier, and returns false so the keystroke also reaches the base
                    // handler.
                    FindPanel findPanel = m_PaCoreDocument.PanelManager.GetFindPanel();
                    ToolStripComboBox comboBox = findPanel.ComboBox;
                    comboBox.Focus();    
                    break;
                }
            case Keys.H://Hide diagram object rectangles
                {
                    // Hide only lasts until OnKeyUp sees H released.
                    HideTasksAndMarkers = true;
                    DispatchRender(TimelineConsts.RenderAction.ReuseDetail);
                    break;
                }
			case Keys.Right:
			case Keys.NumPad6:
				{
					// Pans by SmallChange scroll units; UpdateHScrollValue clamps the value and
					// the resulting ValueChanged event turns the move into a timestamp shift.
					UpdateHScrollValue(m_HScroll.SmallChange);
					retVal = true;
					break;
				}

			case Keys.Left:
			case Keys.NumPad4:
				{
					UpdateHScrollValue(-m_HScroll.SmallChange);
					retVal = true;
					break;
				}

			case Keys.Down:
			case Keys.NumPad2:
				{
					// Vertical steps are clamped to the scroll properties' Minimum and Maximum so
					// the value never leaves range.
					m_VScroll.Value = Math.Min(m_VScroll.Value + m_VScroll.SmallChange, m_VScroll.Maximum);
					retVal = true;
					break;
				}

			case Keys.Up:
			case Keys.NumPad8:
				{
					m_VScroll.Value = Math.Max(m_VScroll.Value - m_VScroll.SmallChange, m_VScroll.Minimum);
					retVal = true;
					break;
				}


			}

			return retVal;
		}

		/// <summary>
		/// Only the H release has an effect, and retVal is never set, so this always returns false
		/// and the base handler still sees every key release.
		/// </summary>
		public bool OnKeyUp(Keys in_KeyCode)
		{
			bool retVal = false;

			Keys keyCode = (in_KeyCode & Keys.KeyCode);
			bool shift = (ModifierKeys & Keys.Shift) != 0;
			bool ctrl = (ModifierKeys & Keys.Control) != 0;
			bool alt = (ModifierKeys & Keys.Alt) != 0;
			
			if ((keyCode == Keys.ShiftKey|| keyCode == Keys.ControlKey))
			{
				return false;
			}

			Keys keys = in_KeyCode & Keys.KeyCode;
			switch (keys)
			{
				case Keys.H:
					{
						HideTasksAndMarkers = false;
						DispatchRender(TimelineConsts.RenderAction.ReuseDetail);
						break;
					}
			}

			return retVal;
		}
		#endregion //Public methods

		#region Protected Methods
		/// <summary>
		/// For WM_KEYDOWN and WM_KEYUP, WParam carries the virtual-key code; masking with 0xFFFF
		/// keeps only that code before it is read as Keys.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			bool retVal = false;

			if(msg.Msg == WM_KEYDOWN)
			{
				retVal = OnKeyDown((Keys) (((int) ((ulong) msg.WParam)) & 0xFFFF));
			}
			else if (msg.Msg == WM_KEYUP )
			{
				retVal = OnKeyUp((Keys) (((int) ((ulong) msg.WParam)) & 0xFFFF));
			}

			if (!retVal)
			{
				retVal = base.ProcessCmdKey(ref msg, keyData);
			}

			return retVal;
		}

		/// <summary>
		/// Same routing as ProcessCmdKey, run when a child control previews a key; returning false
		/// lets the child handle it as usual.
		/// </summary>
		protected override bool ProcessKeyPreview(ref Message msg)
		{
			bool retVal = false;

			if(msg.Msg == WM_KEYDOWN)
			{
				retVal = OnKeyDown((Keys) (((int) ((ulong) msg.WParam)) & 0xFFFF));
			}
			else if (msg.Msg == WM_KEYUP)
			{
				retVal = OnKeyUp((Keys) (((int) ((ulong) msg.WParam)) & 0xFFFF));
			}

			return retVal;
		}

		/// <summary>
		/// After widening the software tracks, the current window is reapplied so the scroll bar
		/// Maximum (WindowWidth * largess) and thumb size follow the new width while the visible
		/// time span stays the same.
		/// </summary>
		protected override void OnResize(System.EventArgs e)
		{
			base.OnResize(e);

			foreach (Track t in m_SWTracks)
			{
				t.Width = this.Width;
			}

			SetScreenBoundsAndScroll(WindowLeftTS, WindowRightTS);
		}

		#endregion //Protected Methods

		#region Private Methods
		/// <summary>
		/// Upper limit used for the scroll value: with Maximum 10000 and LargeChange 2500 the value
		/// stops at 7500, leaving room for the thumb.
		/// </summary>
		private int GetHScrollMaxVisible()
		{
			return m_HScroll.Maximum - m_HScroll.LargeChange;
		}

		//! Rerender
		private void SetScreenBoundsAndScroll(double in_LeftTS, double in_RightTS)
		{
			//min <= y < m_PaRoot.Ticks to use this widget as minimal resource but enable some zooming.

			if (in_RightTS - in_LeftTS > m_PaCoreDocument.TraceInformation.MinEventGap)
			{
				// Spans no wider than the trace's MinEventGap are ignored entirely, so zooming in
				// cannot go below that gap; accepted spans are clamped to the trace bounds here.
				in_LeftTS = Math.Max(m_PaCoreDocument.TraceInformation.Start, in_LeftTS);
				in_RightTS = Math.Min(m_PaCoreDocument.TraceInformation.End, in_RightTS);

				double lclEstTicks = (in_RightTS - in_LeftTS);
            
				//NOTE: The horizontal scroll bar is visible when the duration < the total duration of the trace.
				m_HScroll.Visible = (lclEstTicks != m_PaCoreDocument.TraceInformation.Duration);
				// The handler is detached while Minimum, Maximum and Value are rewritten, so those
				// assignments do not run HScroll_ValueChanged and feed the thumb move back in as a
				// pan. Removing a newly created delegate works because delegates compare equal by
				// target and method.
				m_HScroll.ValueChanged -= new System.EventHandler(this.HScroll_ValueChanged);
				m_HScroll.Minimum = 0;
				m_HScroll.Maximum = WindowWidth * largess;

				//NOTE: The thumbscroll is directly proportional to the absolute difference between the bounding range estimate and actual estimate 
				//      It is disproportionate to zoom calulations since, it is a 64k bit bitmap and we go waaaay beyond 64k ticks.
				//  e.g. 0 to 65K represents 1/65K * m_PaRoot.Ticks.  m_PaRoot.Ticks being the number of Ticks in the whole trace.
				m_LargeChangeScroll = (((double)m_HScroll.Maximum * (lclEstTicks)) / m_PaCoreDocument.TraceInformation.Duration);
				// The thumb size is the visible share of the range: Maximum 10000 showing 25
				// percent of the duration gives m_LargeChangeScroll 2500, LargeChange 2500 and
				// SmallChange 250. The unrounded double is kept for the timestamp conversions in
				// HScroll_ValueChanged.
				m_HScroll.LargeChange = Math.Max(largess, (int) m_LargeChangeScroll);  //NOTE: I don't think m_LargeChangeScroll will ever be <largess, and maybe it shouldn't be.
				// SmallChange is never below 1, even when the thumb is at its 10-unit floor.
				m_HScroll.SmallChange = Math.Max(1, (int) (m_LargeChangeScroll/10.0f));
            
				//cache relevent the values and set the resource bounds according to the zoom out factor.
				// The thumb is placed at Maximum * in_LeftTS / Duration, passed as a delta so
				// UpdateHScrollValue applies its clamping.
				UpdateHScrollValue((int)(m_HScroll.Maximum * in_LeftTS / m_PaCoreDocument.TraceInformation.Duration) - m_HScroll.Value);
				// Reattached only after Value is in place, so the next event comes from the user
				// or from an explicit UpdateHScrollValue.
				m_HScroll.ValueChanged += new System.EventHandler(this.HScroll_ValueChanged);

				//cache the relavant values in TS and the scroll bar state.
				SetScreenBounds(in_LeftTS, in_RightTS);
				// The status label gets the zoom ratio of the window SetScreenBounds just stored.
				m_PaCoreDocument.UpdateZoomStatusLabel(ZoomPercentage(WindowLeftTS, WindowRightTS));
			}
		}

		//! Float to UInt
		private ulong ZoomPercentage(double in_LeftTS, double in_RightTS)
		{
			// Convert.ToUInt64 rounds the ratio to the nearest whole number, ties to even, before
			// multiplying, so the label moves in steps of 100: duration 1000 and span 400 gives
			// 2.5, which rounds to 2, shown as 200; span 300 gives 3.33, shown as 300; the whole
			// trace shows 100.
			return 100 * Convert.ToUInt64(m_PaCoreDocument.TraceInformation.Duration / (in_RightTS - in_LeftTS));
		}

		//! Rerender
		private void SetScreenBounds(double in_LeftTS, double in_RightTS)
		{
			// Determine whether or not we're just scrolling.  If we zooming from the mouse then
			// we must recompute.
			bool lclSkipBackground = WindowLeftTS <= in_LeftTS && WindowRightTS >= in_RightTS;

			// Update to the most recent render bounds
			WindowLeftTS = in_LeftTS;
			WindowRightTS = in_RightTS;
			// Recording the thumb position here makes the next ValueChanged measure its delta from
			// this window.
			m_LastHScrollValue = m_HScroll.Value;

			// Background update if required
			if (lclSkipBackground)
			{
				// The new window lies inside the old one (zoom in or unchanged), so existing
				// detail can be reused before the timed recompute.
				DispatchRender(TimelineConsts.RenderAction.ReuseDetailThenRecompute);
			}
			else
			{
				// A pan or zoom out exposes time that was not drawn, so only the background is
				// reused before the recompute.
				DispatchRender(TimelineConsts.RenderAction.ReuseBackgroundThenRecompute);
			}
		}

		//! Rerender
		private void SampleTimer_Tick(object sender, System.EventArgs e)
		{
			// Used as a one-shot timer: stopped first, and while the mouse is down it is re-armed
			// for another interval so the full Recompute does not run in the middle of a drag.
			m_SampleTimer.Stop();

			if (MouseIsDown)
			{
				m_SampleTimer.Start();
				return;
			}

			DispatchRender(TimelineConsts.RenderAction.Recompute);
		}

		/*

		MASTERS VIEW INTERACTION MODEL: The HScroll_ValueChanged takes events from
		the scrollbar thumb or programmed changes and then courses them back to
		event handlers that (we hope) won't raise any exception and try searching for the way
		around.  There are several data values involved in two directions,
		i.e. ones that Master's view are responsible to effect and others, than master's widget
		is responsible for. Below is a list of facts to implicitly index and
		when a scroll bar or thumbscroll's programmed value changes.

		1) HScrollBar.Value		-->	coarse scroll in range HScrollBar.Min to HScrollBar.Max - HScrollBar.LargeChange
		2) HScroll's thumb{0,...} -->	coarse scroll in range from side {HScrollBar.Min,..., HScrollBar.Max - HScrollBar.LargeChange}
		3) HScrollBar.SmallChange	-->	microscroll
		4) HScrollBar.LargeChange	-->	coarse alternating with HScrollBar.SmallChange using microscroll button halves
		5) HScrollBar.Min			-->	A sentinel defaulting to zero.
		6) HScrollBar.Max			-->	WindowWidth * largess.
		7) HScrollBar.Width		-->	The window width less the vertical scroll bar width.
		8) HScrollBar.Visible		-->	Controls whether users may coarsly scroll.

		*/

		// NOTE: This will be called freely until the root cause of the persistent "pivot" is resolved.
		private void HScroll_ValueChanged(object sender, System.EventArgs e)
		{
			// Values above Maximum - LargeChange are pulled back before any pan is computed.
			int lclMaxVisible = GetHScrollMaxVisible();

			/*
				NOTE: This provides a cival hopefully safe disjuncture from MSZAP exceptions wrt to
				persistent maximum scroll errors.  Before the true cause is determined we have to use this.
			*/
			int lclDelta;
			if (m_HScroll.Value > lclMaxVisible)
			{
				// Here the handler stays attached: setting Value raises ValueChanged again, and
				// that second pass sees Value equal to the limit, not above it, so it pans
				// normally.
				if (m_LastHScrollValue < lclMaxVisible)
				{
					//Sneak around the error if the exception is the first time ever
					m_HScroll.Value = lclMaxVisible;
					return; 
				}
				else
				{
					//Or if the exception was not the first run
					m_HScroll.ValueChanged -= new System.EventHandler(this.HScroll_ValueChanged);
					// When the previous value was already at or past the limit, the value is
					// clamped with the handler detached, so the window does not move.
					m_HScroll.Value = lclMaxVisible;
					m_HScroll.ValueChanged += new System.EventHandler(this.HScroll_ValueChanged);
					return;
				}
			}
			//END OF STOP-GAP SAFETY

			double lclLeftTS,
				lclRightTS;

			// Delta is measured from the position stored by SetScreenBounds, not from the previous
			// event.
			lclDelta = m_HScroll.Value -  m_LastHScrollValue;

			// Small moves such as arrow keys or small-change clicks pan relative to the current
			// window; anything larger than largess units is treated as an absolute thumb position.
			if (Math.Abs(lclDelta) <= largess)
			{
				// Normal mode
				double lclDelta_TS;

				//Convert the delta in percent terms to TS and clamp TS within render bounds
				lclDelta_TS = ((((double)(lclDelta)) / (double)(m_HScroll.LargeChange)) * (m_PaCoreDocument.TraceInformation.Duration * (m_LargeChangeScroll / m_HScroll.Maximum)));
				lclLeftTS = WindowLeftTS + lclDelta_TS;
				lclRightTS = WindowRightTS + lclDelta_TS;

				//NOTE: This is the only thing hacked in here (HSLU) otherwise zooms are not responsive.
				if (lclRightTS > m_PaCoreDocument.TraceInformation.End)
				{
					double lclDisparity;
					lclDisparity = lclRightTS - m_PaCoreDocument.TraceInformation.End;
					// Shifting both edges back by the overshoot keeps the window width at End; an
					// overshoot before Start is clamped later by SetScreenBoundsAndScroll.
					lclRightTS -= lclDisparity;
					lclLeftTS -= lclDisparity;
				}

				// Goes through SetScreenBoundsAndScroll so the thumb is re-placed for the panned
				// window with the handler detached.
				SetScreenBoundsAndScroll(lclLeftTS, lclRightTS);

				return;
			}
			
			// Absolute mapping from thumb position to time: Maximum 10000, Duration 1000, Value
			// 4000 and m_LargeChangeScroll 2500 give 400..650.
			lclLeftTS = ((((double)(m_HScroll.Value)) * m_PaCoreDocument.TraceInformation.Duration) / m_HScroll.Maximum);
			lclRightTS = ((((double)(m_HScroll.Value + m_LargeChangeScroll)) * m_PaCoreDocument.TraceInformation.Duration) / m_HScroll.Maximum);

			double lclNewLeftTS = lclLeftTS;
			double lclNewRightTS = lclRightTS;

			// Realign the thumb if the new bounds do not match the computed ones
			if (lclLeftTS != lclNewLeftTS || lclRightTS != lclNewRightTS)
			{
				m_HScroll.ValueChanged -= new System.EventHandler(this.HScroll_ValueChanged);
				m_HScroll.Value = (int)((lclNewLeftTS / m_PaCoreDocument.TraceInformation.Duration) * m_HScroll.Maximum);
				m_HScroll.ValueChanged += new System.EventHandler(this.HScroll_ValueChanged);
			}
         
			lclLeftTS = lclNewLeftTS; 
			lclRightTS = lclNewRightTS;
			// Calls SetScreenBounds directly, so the scroll bar's range and thumb are not rebuilt
			// while the user is dragging it.
			SetScreenBounds(lclLeftTS, lclRightTS);
		}

		private void HScroll_Resize(object sender, System.EventArgs e)
		{
			base.OnResize(e);
			// The scroll bar spans the drawing width minus a vertical scroll bar's width.
			m_HScroll.Width = WindowWidth - SystemInformation.VerticalScrollBarWidth;
		}
		
        /// <summary>
        /// Scans tracks in list order; tracks that are not SelectableRectangleTrack are skipped,
        /// and a null name means that track has no selection.
        /// </summary>
        private string GetFirstSelectedTaskName()
        {
            foreach (Track t in m_SWTracks)
            {
                SelectableRectangleTrack srt = t as SelectableRectangleTrack;
                if(srt != null)
                {
                    string name = srt.GetFirstSelectedTaskName();
                    if (name != null)
                        return name;
                }
            }
            return "";
        }

		/// <summary>
		/// CPU, GPU, Queue and Custom tracks live in the logical panel and thread context switch
		/// tracks in the hardware panel; every other type, such as aggregate, nested, task group,
		/// frame, event and trace service, lives in the software panel. Adding, enabling and
		/// removing tracks all use this mapping.
		/// </summary>
		public UltraPanel GetContainingUltraPanel(Track in_Track)
		{
			switch (in_Track.TrackType)
			{
				case TrackType.CPU:
				case TrackType.GPU:
				case TrackType.Queue:
				case TrackType.Custom:
					return m_LogicalTrackPanel;
				case TrackType.ThreadContextSwitch:
					return m_HWTrackPanel;
			}

			return m_SWTrackPanel;
		}

		/// <summary>
		/// The track is always appended to m_SWTracks and shown, but its control is attached only
		/// when TrackEnabled is true, so a disabled track stays listed and can be re-enabled later.
		/// </summary>
		public void AddEnabledTrack(Track in_Track)
		{
			SuspendLayout();
			m_SWTrackPanel.SuspendLayout();
			m_LogicalTrackPanel.SuspendLayout();

			//Do this before render, so we can always call refresh if we want the user to see it
			m_SWTracks.Add(in_Track);
			in_Track.Enabled = true;
			in_Track.Show();

			if (in_Track.TrackEnabled)
			{
				UltraPanel panel = GetContainingUltraPanel(in_Track);

				// Controls may only be changed on the thread that created them, so a call from
				// another thread is marshalled with Invoke, which waits for the UI thread to run
				// it.
				if (panel.ClientArea.InvokeRequired)
				{
					panel.ClientArea.Invoke(new AddControlDelegate(panel.ClientArea.Controls.Add), new object[] { in_Track });
					panel.ClientArea.Invoke(new SetChildIndexDelegate(panel.ClientArea.Controls.SetChildIndex), new object[] { in_Track, 0 });
				}
				else
				{
					panel.ClientArea.Controls.Add(in_Track);
					// Each newly attached track is put at index 0 of the panel's control
					// collection; SortTracks relies on this when it re-adds tracks group by group.
					panel.ClientArea.Controls.SetChildIndex(in_Track, 0);
				}
			}

			m_LogicalTrackPanel.ResumeLayout(false);
			m_SWTrackPanel.ResumeLayout(false);
			ResumeLayout(false);
		}

		public void RemoveTrackFromTimeline(string in_TrackName)
		{
			SuspendLayout();
			// Matches on TrackHandle and removes only the first match; an unknown name changes
			// nothing. m_TidLookup is rebuilt only by SortTracks.
			int index = m_SWTracks.FindIndex(t => t.TrackHandle == in_TrackName);

			if (index != -1)
			{
				Track track = m_SWTracks[index];
				UltraPanel panel = GetContainingUltraPanel(track);
				m_SWTracks.RemoveAt(index);
				panel.SuspendLayout();
				panel.ClientArea.Controls.Remove(track);
				panel.ResumeLayout(false);
			}

			ResumeLayout(false);
		}

		/// <summary>
		/// Attaches the control to the hardware panel only; adding the track to m_HWTracks, which
		/// rendering iterates, is done by CreateTCXTrack.
		/// </summary>
		public void AddHWTrack(Track in_Track)
		{
			//Add track for rendering
			SuspendLayout();
			m_HWTrackPanel.SuspendLayout();
            
			if (m_HWTrackPanel.ClientArea.InvokeRequired)
			{
				m_HWTrackPanel.ClientArea.Invoke(new AddControlDelegate(m_HWTrackPanel.ClientArea.Controls.Add), new object[] { in_Track });
				m_HWTrackPanel.ClientArea.Invoke(new SetChildIndexDelegate(m_HWTrackPanel.ClientArea.Controls.SetChildIndex), new object[] { in_Track, 0 });
			}
			else
			{
				m_HWTrackPanel.ClientArea.Controls.Add(in_Track);
				m_HWTrackPanel.ClientArea.Controls.SetChildIndex(in_Track, 0);
			}

			m_HWTrackPanel.ResumeLayout(false);
			ResumeLayout(false);
		}

		/// <summary>
		/// Only disables: marks the track disabled, detaches its control and records the handle as
		/// disabled in the document. Afterwards the enabled aggregate tracks are recounted, so the
		/// root's aggregate toggle stays on while at least one remains.
		/// </summary>
		public void ToggleEnabledDisabledTrack(Track in_Track)
		{
			int aggEnabledCount = 0;

			SuspendLayout();
			
			{
				UltraPanel panel = GetContainingUltraPanel(in_Track);

				panel.SuspendLayout();

				int index = m_SWTracks.IndexOf(in_Track);

				if (index != -1)
				{
					m_SWTracks[index].TrackEnabled = false;
					panel.ClientArea.Controls.Remove(in_Track);
					m_Document.UpdateDisabledTracks(true, m_SWTracks[index].TrackHandle);
				}
				
				panel.ResumeLayout(false);
			}

			ResumeLayout(false);

			foreach (Track t in m_SWTracks)
			{
				if (t.TrackType == TrackType.Aggregate && t.TrackEnabled)
				{
					aggEnabledCount++;
				}
			}

			m_PaRoot.UpdateShowAggregateTrackState(aggEnabledCount > 0);
		}

		/// <summary>
		/// Switches every aggregate track and records each one's disabled state in the document,
		/// then sets the root's aggregate state to match.
		/// </summary>
		public void ToggleAggregateTracks(bool in_Enable)
		{
			foreach (Track t in m_SWTracks)
			{
				if (t.TrackType == TrackType.Aggregate)
				{
					EnableTrack(t, in_Enable);
					m_Document.UpdateDisabledTracks(!in_Enable, t.TrackHandle);
				}
			}

			m_PaRoot.UpdateShowAggregateTrackState(in_Enable);
		}
		#endregion //Private Methods

		#region Public Methods
		public void EnableTrack(string in_TrackName)
		{
			SuspendLayout();

			foreach (Track t in m_SWTracks)
			{
				// Only the first disabled track with that handle is enabled; tracks that are
				// already enabled are skipped.
				if (!t.TrackEnabled && t.TrackHandle == in_TrackName)
				{
					EnableTrack(t,true);
					break;
				}
			}

			ResumeLayout(false);
		}

		//  Track must not be disposed here as it is sometimes needed when it is removed from a track panel.
		public void EnableTrack(Track t, bool enabled)
		{
			// Enabling attaches the control at index 0 with its panel hidden during the change;
			// disabling only detaches the control, and the track stays in m_SWTracks.
			t.TrackEnabled = enabled;

			if (enabled)
			{
				UltraPanel panel = GetContainingUltraPanel(t);
				panel.SuspendLayout();
				panel.Visible = false;
				panel.ClientArea.Controls.Add(t);
				panel.ClientArea.Controls.SetChildIndex(t, 0);
				panel.Visible = true;
				panel.ResumeLayout(false);
			}
			else
			{
				m_SWTrackPanel.ClientArea.Controls.Remove(t);
			}
		}

        // Changes the enabled state of all of the tracks to true
		public void EnableAllTracks()
		{
			// Re-attaches every disabled track in current list order, clears the document's
			// disabled list and turns the aggregate state on; no render is dispatched here.
			SuspendLayout();
			m_SWTrackPanel.SuspendLayout();
			m_LogicalTrackPanel.SuspendLayout();

			m_SWTrackPanel.Visible = false;
			m_LogicalTrackPanel.Visible = false;

			// Find any tracks that were disabled and re-enable them by adding
			// them back to our visible UI canvas. This process does not re-run
			// any render state determination required for them.
			foreach (Track t in m_SWTracks)
			{
				if (!t.TrackEnabled)
				{
					t.TrackEnabled = true;

					UltraPanel panel = GetContainingUltraPanel(t);

					panel.ClientArea.Controls.Add(t);
					panel.ClientArea.Controls.SetChildIndex(t, 0);
				}
			}

			m_Document.ClearDisabledTracks();

			m_PaRoot.UpdateShowAggregateTrackState(true);

			m_SWTrackPanel.Visible = true;
			m_LogicalTrackPanel.Visible = true;

			m_SWTrackPanel.ResumeLayout(false);
			m_LogicalTrackPanel.ResumeLayout(false);

			ResumeLayout(false);
		}

		public void SortTracks(TRACK_SORT_MODE in_Mode)
		{
			// Only NAME and START_TIME reorder; any other mode leaves the tracks as they are.
			switch (in_Mode)
			{
				case TRACK_SORT_MODE.NAME:
					SortTracks(new TrackCompareByName());
					break;
				case TRACK_SORT_MODE.START_TIME:
					SortTracks(new TrackCompareByStartTime());
					break;
			}
		}

		/// <summary>
		/// Nested rectangle tracks resize for stacked or flat display. A dirty state needs a full
		/// Recompute; otherwise the existing detail is redrawn.
		/// </summary>
		public void UpdateTrackState(bool in_ShowStackedTasks, bool in_IsDirty)
		{
			this.SuspendLayout();
			m_SWTrackPanel.SuspendLayout();
			m_SWTrackPanel.Visible = false;

			foreach (Track t in m_SWTracks)
			{
				if (t is NestedRectangleTrack)
				{
					((NestedRectangleTrack)t).ResizeHeight(in_ShowStackedTasks);
				}
			}

			m_SWTrackPanel.Visible = true;
			m_SWTrackPanel.ResumeLayout(false);
			this.ResumeLayout(false);

			if (in_IsDirty)
				DispatchRender(PaCore.PaRoot.TimeLine.TimelineConsts.RenderAction.Recompute);
			else
				DispatchRender(PaCore.PaRoot.TimeLine.TimelineConsts.RenderAction.ReuseDetail);
		}
		
		public void UpdateBarChartTrack_SampleCounters(bool in_AddTrack)
		{
		}

		public void RepositionTrack(Track in_movingTrack, UltraPanel in_movingTrackPanel)
		{
			// The pointer is converted to the panel's client coordinates and compared with each
			// Track control's Location, in control collection order.
			System.Drawing.Point localMousePosition = in_movingTrackPanel.PointToClient(Cursor.Position);
			List<Track> trackPositions = new List<Track>(in_movingTrackPanel.ClientArea.Controls.Count);

			foreach ( Control c in in_movingTrackPanel.ClientArea.Controls ){
				if( c is Track )
						trackPositions.Add((Track)c);
			}
			
			// Determine which track is currently under the mouse cursor
			int locationOfUnderPointer = trackPositions.FindIndex(t => { Point pt = t.Location; return pt.Y < localMousePosition.Y && localMousePosition.Y < t.Location.Y + t.Height; });
			// A track counts as under the pointer only when the pointer is strictly between its
			// top and bottom edges.
			int locationOfMovingTrack = trackPositions.IndexOf(in_movingTrack);

			// Don't do anything if the mouse isn't over any controls or if the two are the same
			if (locationOfUnderPointer < 0 || locationOfUnderPointer == locationOfMovingTrack
			    || locationOfUnderPointer > locationOfMovingTrack && localMousePosition.Y < trackPositions[locationOfUnderPointer].Location.Y + trackPositions[locationOfUnderPointer].Height/2 
			    || locationOfMovingTrack > locationOfUnderPointer && trackPositions[locationOfUnderPointer].Location.Y + trackPositions[locationOfUnderPointer].Height/2 < localMousePosition.Y)
				return;

			SuspendLayout();
			in_movingTrackPanel.SuspendLayout();
			in_movingTrackPanel.ClientArea.Controls.SetChildIndex(in_movingTrack, locationOfUnderPointer);
			in_movingTrackPanel.ResumeLayout(false);
			ResumeLayout(false);
		}

		public void CenterSelection()
		{
			double start;
			double end;

			// Uses the bounds stored by SelectionProcessingStopped and keeps the current span:
			// window 1000..2000 with selection 3000..3200 centres on 3100 and gives 2600..3600,
			// with each edge clamped to the trace.
			if (SelectionExists(out start, out end))
			{
				double center = (start + end) / 2;

				double offset = (WindowRightTS - WindowLeftTS) / 2;

				double newLeft = center - offset;
				double newRight = center + offset;

				if (newLeft < m_PaCoreDocument.TraceInformation.Start)
					newLeft = m_PaCoreDocument.TraceInformation.Start;

				if (newRight > m_PaCoreDocument.TraceInformation.End)
					newRight = m_PaCoreDocument.TraceInformation.End;

				// Don't re-render if the start times are already equal
				if (newLeft == WindowLeftTS || newRight == WindowRightTS)
					return;

				SetScreenBoundsAndScroll(newLeft, newRight);
			}
		}

		public void CenterSelectionWithBounds(double in_Start, double in_End)
        {
            // The range only decides whether to proceed; the centring itself uses the stored
            // selection bounds.
            if (in_Start <= in_End && in_Start >= m_PaCoreDocument.TraceInformation.Start && in_End <= m_PaCoreDocument.TraceInformation.End)
            {
                CenterSelection();
            }
        }

		public void FitToScreen(double start, double end)
		{
			if (start < end && start >= m_PaCoreDocument.TraceInformation.Start && end <= m_PaCoreDocument.TraceInformation.End)
			{
				// Calculate some padding to make it easier to look at the new scaled selection
				const double spacingRatio = 0.4;
				// Adds 40 percent of the range on each side: 100..200 becomes 60..240, which
				// SetScreenBoundsAndScroll then clamps to the trace. An empty or reversed range
				// does nothing.
				double offset = spacingRatio*(end - start);
			
				double left = start - offset;
				double right = end + offset;
			
				if (right - left > Double.Epsilon)
				{
					SetScreenBoundsAndScroll(left, right);
				}
			}

			// Oh, well.  We tried.
		}

		public void FitSelectionToScreen()
		{
			double start;
			double end;

			if (SelectionExists(out start, out end))
			{
				FitToScreen(start, end);
			}
		}

		/// <summary>
		/// Timestamps outside the window clamp to 0 or WindowWidth; inside, the mapping is linear
		/// and truncated: window 1000..2000 and width 500 put 1500 at x 250.
		/// </summary>
		public int ConvertTimeStampToX(double in_Timestamp)
		{
			// don't index out-of-bounds of the current window left and right parameters
			if (in_Timestamp <= WindowLeftTS)
				return 0;

			if (in_Timestamp >= WindowRightTS)
				return WindowWidth;

			return (int) (((double) WindowWidth * (double) (in_Timestamp - WindowLeftTS)) / (double) (WindowRightTS - WindowLeftTS));
		}

		public int ConvertTimeRangeToWidth(int in_StartTime, double in_EndTime)
		{
			// in_StartTime is already a pixel X; the result counts both end pixels, so a start at
			// x 100 and an end at x 149 give 50.
			return (1 + ConvertTimeStampToX(in_EndTime) - in_StartTime);
		}

		/// <summary>
		/// Inverse of ConvertTimeStampToX: with window 1000..2000 and width 500, x 250 gives 1500.
		/// A negative x returns 0 and an x past the width returns WindowRightTS.
		/// </summary>
		public double GetTimestampFromPosition(int in_PositionX)
		{
			if (in_PositionX < 0)
				return 0;

			if (in_PositionX > WindowWidth)
				return WindowRightTS;

			return ((double)WindowLeftTS + (double)(((double) WindowRightTS - (double) WindowLeftTS) * ((double) in_PositionX / WindowWidth)));
		}
		#endregion //Public Methods

		#region Internal Methods

		/// <summary>
		/// start a mouse driven selection.
		/// </summary>
		public void StartSelection(double in_startTime, int in_startY, bool in_addToCurrent, TrackType in_trackType)
		{
			// Both click times start at the same point; the drag origin, Y and track type are
			// reset only for a new selection, so adding to the current one keeps the earlier
			// drag's values.
			m_SelectionBeginTime = in_startTime;
			m_SelectionEndTime = in_startTime;

			if (!in_addToCurrent)
			{
				m_DragSelectionBeginTime = in_startTime;
				m_DragSelectionEndTime = in_startTime;
				m_DragSelectionTrackType = in_trackType;
				m_SelectionBeginY = in_startY;
				m_SelectionEndY = in_startY;
			}

			m_SelectionAddToCurrent = in_addToCurrent;
		}

		/// <summary>
		/// adjust the ending time of a currently running mouse driven selection.
		/// </summary>
		public void UpdateDragSelection(double in_lastTime, int in_lastY)
		{
			// EndSelection checks this flag to decide whether a rectangle of ranges is gathered or
			// the gesture was a click.
			DraggedSelection = true;

			m_SelectionEndTime = in_lastTime;
		}

		public void SetSelection(PaCore.PaObjectModel.Id in_Id, bool isTaskGroup)
		{
			lock (m_SelectionOriginationLock)
			{
				// Flags that the next selection notification comes from this view, but only for
				// ordinary items while no external selection is active; SelectionProcessingStarted
				// consumes the flag.
				m_ComingSelectionIsMine = !isTaskGroup && !m_HasExternalSelection;
				m_Document.SelectionProcessingEngine.SelectionSet(new List<Id>{ in_Id });
			}
		}

		public void AddToSelection(PaCore.PaObjectModel.Id in_Id, bool isTaskGroup)
		{
			lock (m_SelectionOriginationLock)
			{
				m_ComingSelectionIsMine = !isTaskGroup && !m_HasExternalSelection;
				m_Document.SelectionProcessingEngine.SelectionAdd(new List<Id>{ in_Id });
			}
		}

		public void RemoveFromSelection(PaCore.PaObjectModel.Id in_Id)
		{
			lock (m_SelectionOriginationLock)
			{
				// A removal is always treated as not coming from this view.
				m_ComingSelectionIsMine = false;
				m_Document.SelectionProcessingEngine.SelectionRemove(in_Id);
			}
		}

		/// <summary>
		/// end a mouse driven selection.
		/// </summary>
		public void EndSelection(double in_endTime, int in_endY, bool in_clickedOnTask)
		{
			m_SelectionEndTime = in_endTime;

			// Releasing on a task keeps the earlier drag end time and Y, so the task click does
			// not reshape the drag rectangle.
			if (!in_clickedOnTask)
			{
				m_DragSelectionEndTime = in_endTime;

				m_SelectionEndY = in_endY;
			}

			List<RectangleSelectionRange> ranges = new List <RectangleSelectionRange>();
			List<HashSet<PaObjectType>> selectableTypes = new List<HashSet<PaObjectType>>();

			if (DraggedSelection)
			{
				GetDragSelectionSet(ranges, selectableTypes);

				if (ranges.Count > 0)
				{
					lock (m_SelectionOriginationLock)
					{
						bool isSelectionTgTask = false;

						// If any gathered range can select task groups, the result is treated as
						// external, just as SetSelection does for task groups.
						foreach (HashSet<PaObjectType> ts in selectableTypes)
						{
							if (ts.Contains(PaObjectType.TaskGroup))
							{
								isSelectionTgTask = true;
								break;
							}
						}

						if (isSelectionTgTask)
							m_ComingSelectionIsMine = false;
						else
							m_ComingSelectionIsMine = true;

						Document.SelectionProcessingEngine.SelectionSet(ranges, selectableTypes, false);
					}
				}
			}

			// A redraw happens in every case, even when no ranges were found; DraggedSelection is
			// then cleared for the next gesture.
			DispatchRender(TimelineConsts.RenderAction.ReuseDetail);

			DraggedSelection = false;
		}

		/// <summary>
		/// clear state and all selections in all tracks.
		/// </summary>
		public void ClearSelectionInAllTracks()
		{
			// Begin MaxValue and end MinValue are the empty-selection sentinels: any real time
			// compares less than the begin and greater than the end. Only enabled tracks are told
			// to clear.
			m_HasExternalSelection = false;
			m_ComingSelectionIsMine = true;
			m_SelectionBeginTime = double.MaxValue;
			m_SelectionEndTime = double.MinValue;
			m_DragSelectionBeginTime = double.MaxValue;
			m_DragSelectionEndTime = double.MinValue;
			m_DragSelectionTrackType = TrackType.None;

			foreach (Track t in m_SWTracks)
			{
				if (t.TrackEnabled)
				{
					t.ClearSelection();
				}
			}

			Document.SelectionProcessingEngine.SelectionClear();
		}

		/// <summary>
		/// Callback that the time ruler has finished processing background
		/// </summary>
		/// <param name="in_TimeRuler">The time ruler.</param>
		/// <param name="in_RenderDispatchInfo">The information about the data being rendered.</param>
		/// <remarks>
		/// Executed on the background worker thread
		/// </remarks>
		public void BackgroundUpdateProcessingComplete(TimeRuler in_TimeRuler, TimelineConsts.RenderDispatchInfo in_RenderDispatchInfo)
		{
			// Swap to foreground
			if (this.InvokeRequired)
			{
				// BeginInvoke posts the call to the UI thread and returns at once, so the
				// background worker is not blocked.
				this.BeginInvoke(new TimeRulerBackgroundUpdateProcessingComplete(this.BackgroundUpdateProcessingComplete), new object[] { in_TimeRuler, in_RenderDispatchInfo });
				return;
			}

			lock (in_RenderDispatchInfo)
			{
				// UpdateRenderCache locks the same dispatch info again; Monitor locks are
				// re-entrant on one thread, so this nested call does not deadlock.
				in_RenderDispatchInfo.TimeRulerReadyForRefresh = true;
				UpdateRenderCache(in_RenderDispatchInfo);
			}
		}

		public void BackgroundUpdateProcessingComplete(Track in_Track, TimelineConsts.RenderDispatchInfo in_RenderDispatchInfo)
		{
			// Swap to foreground
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new TrackBackgroundUpdateProcessingComplete(this.BackgroundUpdateProcessingComplete), new object[] { in_Track, in_RenderDispatchInfo });
				return;
			}

			lock (in_RenderDispatchInfo)
			{
				// Moving the track from dispatched to ready is what UpdateRenderCache counts to
				// decide when every track has reported.
				in_RenderDispatchInfo.TracksDispatched.Remove(in_Track);
				in_RenderDispatchInfo.TracksReadyForRefresh.Add(in_Track);

				// If the track is a lender and other loans are waiting...
				ITimelineDataLender lender = in_Track as ITimelineDataLender;
				if (null != lender)
				{
					// Get it's loan and have everyone borrow it...
					RenderData state = lender.GetLoanData(in_RenderDispatchInfo.State);
					foreach (ITimelineDataBorrower borrower in in_RenderDispatchInfo.Borrowers)
					{
						// Each borrower registered at dispatch receives this lender's data for the
						// dispatch's buffer state; the lender is then removed, and once no lenders
						// remain UpdateRenderCache ends the loans.
						borrower.BorrowData(state, in_RenderDispatchInfo);
					}

					// Remove the track as a resource that can be borrowed from
					in_RenderDispatchInfo.Lenders.Remove(lender);
				}
			}

			// Called outside the lock so the refresh and any replayed DispatchRender do not run
			// while the dispatch info is held.
			UpdateRenderCache(in_RenderDispatchInfo);
		}

		/// <summary>
		/// Swaps the forground and background
		/// </summary>
		public void DispatchRender(TimelineConsts.RenderAction in_RenderAction)
		{
			// We don't want to render until we've finished the initialization of tracks processing
			if (m_TrackInitialization)
				return;

			// Marshal to the UI thread when called from elsewhere.
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new TrackDispatchRender(this.DispatchRender), new object[] { in_RenderAction });
				return;
			}
            
			// The counter is 1 while a render is in flight. A call arriving meanwhile takes it to
			// 2, which sends it to the queueing branch below, where it is decremented back to 1.
			m_NumRenderCalls++;
            
			// Ends true only when no software or hardware track is enabled, which also sends the
			// request to the queue.
			bool hasEnabledTracks = true;

			foreach (Track t in m_SWTracks)
			{
				if (t.TrackEnabled)
				{
					hasEnabledTracks = false;
					break;
				}
			}

			if (hasEnabledTracks)
			{
				foreach (Track t in m_HWTracks)
				{
					if (t.TrackEnabled)
					{
						hasEnabledTracks = false;
						break;
					}
				}
			}

			if (m_NumRenderCalls > 1 || hasEnabledTracks)
			{
				m_NumRenderCalls--;

				m_WaitingForAChanceToRender = true;
				// A queued Recompute is kept until it runs. Otherwise the latest request replaces
				// the queued one: a queued ReuseBackgroundThenRecompute followed by ReuseDetail
				// becomes ReuseDetail, and a Recompute arriving after that wins.
				if (in_RenderAction == TimelineConsts.RenderAction.Recompute)
					m_ActionWhenRender = TimelineConsts.RenderAction.Recompute;

				// Was anything else waiting
				if (m_ActionWhenRender != TimelineConsts.RenderAction.Recompute)
				{
					if (in_RenderAction == TimelineConsts.RenderAction.ReuseBackgroundThenRecompute)
					{
						m_ActionWhenRender = in_RenderAction;
					}
					else if (in_RenderAction == TimelineConsts.RenderAction.ReuseDetailThenRecompute)
					{
						m_ActionWhenRender = TimelineConsts.RenderAction.ReuseDetailThenRecompute;
					}
					else
					{
						m_ActionWhenRender = TimelineConsts.RenderAction.ReuseDetail;
					}
				}
				// UpdateRenderCache replays the queued action after the in-flight render finishes.
				return;
			}

			if (in_RenderAction == TimelineConsts.RenderAction.Recompute || in_RenderAction == TimelineConsts.RenderAction.ReuseBackgroundThenRecompute)
			{
				m_NumRenderCalls = 1;
			}
			else if (in_RenderAction == TimelineConsts.RenderAction.ReuseDetail || in_RenderAction == TimelineConsts.RenderAction.ReuseDetailThenRecompute)
			{
				// Toggle the render buffers
				if (m_RenderState == TimelineConsts.RenderState.Front)
				{
					// Detail reuse flips the buffer state here and again after dispatch, so it
					// renders with the buffer the previous render used and leaves m_RenderState as
					// it was: after a Recompute on Front the state is Back, and a following
					// ReuseDetail renders with Front and leaves Back.
					m_RenderState = TimelineConsts.RenderState.Back;
				}
				else if (m_RenderState == TimelineConsts.RenderState.Back)
				{
					m_RenderState = TimelineConsts.RenderState.Front;
				}
			}

			// The window bounds are copied into the dispatch info so background work uses the
			// window as it was when dispatched, and the selection times are saved for
			// UpdateRenderCache to compare.
			TimelineConsts.RenderDispatchInfo renderDispatchInfo = new TimelineConsts.RenderDispatchInfo(in_RenderAction, m_RenderState, WindowLeftTS, WindowRightTS);
			m_DispatchedRenderSelectionStartTime = m_SelectionBeginTime;
			m_DispatchedRenderSelectionEndTime = m_SelectionEndTime;

			// Borrowers and lenders are all registered before any Render call, so a lender that
			// finishes first already finds every borrower listed.
			foreach (Track t in m_SWTracks)
			{
				if (t.TrackEnabled)
				{
					if(t is ITimelineDataBorrower)
					{
						ITimelineDataBorrower borrower = t as ITimelineDataBorrower;
						renderDispatchInfo.Borrowers.Add(borrower);
						borrower.LoansBeginning(renderDispatchInfo);
					}

					if (t is ITimelineDataLender)
					{
						renderDispatchInfo.Lenders.Add(t as ITimelineDataLender);
					}
				}
			}

			foreach (Track t in m_HWTracks)
			{
				if (t.TrackEnabled)
				{
					if (t is ITimelineDataBorrower)
					{
						ITimelineDataBorrower borrower = t as ITimelineDataBorrower;
						renderDispatchInfo.Borrowers.Add(borrower);
						borrower.LoansBeginning(renderDispatchInfo);
					}

					if (t is ITimelineDataLender)
					{
						renderDispatchInfo.Lenders.Add(t as ITimelineDataLender);
					}
				}
			}


			// The ruler goes first, and each track is listed as dispatched just before its Render
			// call. Completions from worker threads are queued with BeginInvoke and cannot run on
			// the UI thread until this method returns.
			m_TimeRuler.Render(renderDispatchInfo);

			foreach (Track t in m_SWTracks)
			{
				if (t.TrackEnabled)
				{
					renderDispatchInfo.TracksDispatched.Add(t);
					t.Render(renderDispatchInfo);
				}
			}

			foreach (Track t in m_HWTracks)
			{
				if (t.TrackEnabled)
				{
					renderDispatchInfo.TracksDispatched.Add(t);
					t.Render(renderDispatchInfo);
				}
			}

			// Toggle the render buffers
			if (m_RenderState == TimelineConsts.RenderState.Front)
			{
				// A full render flips the buffer state, so the next render targets the other
				// buffer.
				m_RenderState = TimelineConsts.RenderState.Back;
			}
			else if (m_RenderState == TimelineConsts.RenderState.Back)
			{
				m_RenderState = TimelineConsts.RenderState.Front;
			}
		
			// After a timeout render the next state
			if (in_RenderAction == TimelineConsts.RenderAction.ReuseBackgroundThenRecompute || in_RenderAction == TimelineConsts.RenderAction.ReuseDetailThenRecompute)
			{
				// Restarting the timer postpones the follow-up Recompute to one interval after the
				// latest such request.
				m_SampleTimer.Stop();
				m_SampleTimer.Start();
			}
		}

		/// <summary>
		/// Builds query text from the ids selected in nested and overlapping rectangle tracks,
		/// joined with " OR ": ids whose text is 5 and 9 give "Id(5) OR Id(9)". Excluded ids are
		/// collected alongside; with nothing selected the text is empty.
		/// </summary>
		public void UpdateClickSelectionSet()
		{
			StringBuilder textualIdList = new StringBuilder();
			ClickSelectionExcludeSet.Clear();

			foreach (Track t in m_SWTracks)
			{
				if (t is NestedRectangleTrack)
				{
					foreach (PaCore.PaObjectModel.Id i in ( (NRTRenderPanel) t.RenderPanel).IdsSelected)
					{
						if (textualIdList.Length > 0)
						{
							textualIdList.Append(" OR ");
						}

						textualIdList.Append("Id(").Append(i).Append(')');
					}

					ClickSelectionExcludeSet.AddRange( ((NRTRenderPanel) t.RenderPanel).IdsExcluded);
				}
				else if (t is OverlappingRectangleTrack)
				{
					foreach (PaCore.PaObjectModel.Id i in ((ORTRenderPanel)t.RenderPanel).IdsSelected)
					{
						if (textualIdList.Length > 0)
						{
							textualIdList.Append(" OR ");
						}

						textualIdList.Append("Id(").Append(i).Append(')');
					}

					ClickSelectionExcludeSet.AddRange(((ORTRenderPanel) t.RenderPanel).IdsExcluded);
				}
			}

			ClickSelectionSet = textualIdList.ToString();
		}

		public void CreateNewAggregateTrack(string in_Handle)
		{
			uint baseTid = AT_PID_TID;
			// The aggregate count is read before InsertTrackInfo: with two aggregate tracks the
			// new one gets AT_PID_TID + 2 and id "2". The track is listed and shown but not
			// attached to a panel here; AddEnabledTrack, for example via SortTracks, does that.
			uint trackTid = baseTid + (uint)m_TimelineTracks.NumAggTracks;
			string trackId = m_TimelineTracks.NumAggTracks.ToString();

			m_TimelineTracks.InsertTrackInfo(in_Handle, trackId, trackTid, TrackType.Aggregate);

			AggregateTrack track = new NameAggregateTrack(m_PaRoot, m_PaCoreDocument, this, in_Handle, trackId, trackTid, m_TimelineTracks.NumNRTracks, m_PaCoreDocument.PanelManager.CenterStagePanel.Size.Width);
			track.Show();
			m_SWTracks.Add(track);
		}

		public override void InitializeView()
		{
			m_PaCoreDocument.UpdateProgramStatus(new StringBuilder("Loading trace file"), true);

			// CreateAggregateTrack later looks this entry up by AT_PID_TID, so it must be
			// registered before InitializeTracks.
			m_TimelineTracks.InsertTrackInfo("Aggregate Track", "0", AT_PID_TID, TrackType.Aggregate);

			// Runs while m_TrackInitialization is still true, so it sets the window and scroll bar
			// but DispatchRender returns before rendering.
			ResetZoom();

			List<TrackInfo> trackList = m_PaCoreDocument.QueryableDatabase.GetTrackInfo();
			InitializeTracks(trackList);
			FinalizeTrackCreation();
		}

		public void SelectionProcessingStarted()
		{
			lock (m_SelectionOriginationLock)
			{
				m_SelectionInProcess = true;
				// Consumes the origin flag: unless a method here flagged the coming selection as
				// its own, it is treated as external. The flag is reset so the following
				// notification counts as external unless flagged again.
				m_HasExternalSelection = !m_ComingSelectionIsMine;
				m_ComingSelectionIsMine = false;
			}
		}

		public void SelectionProcessingStopped(double minStart, double maxEnd, Dictionary<uint, Extents> trackExtents)
		{
			lock (m_SelectionOriginationLock)
			{
				m_SelectionInProcess = false;
				// Bounds with start greater than end mean no selection, which is how
				// SelectionExists reads them. The per-track extents dictionary is replaced whole,
				// not merged.
				m_SelectionBoundStartTime = minStart;
				m_SelectionBoundEndTime = maxEnd;
				m_TrackExtents = trackExtents;
			}

			// Undoes the wait cursor that OnKeyDown shows for Ctrl during processing.
			if (Cursor.Current == Cursors.WaitCursor)
			{
				Cursor.Current = Cursors.Default;
			}

			DispatchRender(TimelineConsts.RenderAction.ReuseDetail);
		}

		public void UpdateTracksForDragSelection()
		{
			foreach (Track t in m_SWTracks)
			{
				// Only enabled tracks compatible with the drag's starting track type refresh their
				// selected tasks, matching the filter EndSelection used.
				if (t.TrackEnabled && TrackCompatibleForDragSelection(t.TrackType))
				{
					if (t is NestedRectangleTrack)
					{
						NRTRenderPanel nrtPanel = (NRTRenderPanel)t.RenderPanel;
						nrtPanel.UpdateSelectedTasks();
					}
					else if (t is OverlappingRectangleTrack)
					{
						ORTRenderPanel ortPanel = (ORTRenderPanel)t.RenderPanel;
						ortPanel.UpdateSelectedTasks();
					}
				}
			}

			DispatchRender(TimelineConsts.RenderAction.ReuseDetail);
		}

		public void UpdatePanels()
		{
			SuspendLayout();
			m_TimelinePanel.SuspendLayout();
			m_SWTrackPanel.SuspendLayout();
			m_LogicalTrackPanel.SuspendLayout();
			m_HWTrackPanel.SuspendLayout();

			// The timeline panel's children are rebuilt from scratch: the software panel always,
			// and the logical and hardware panels, each with its splitter, only when the document
			// asks to show them; the splitters' collapsed state follows the same flags.
			m_TimelinePanel.ClientArea.Controls.Clear();
			m_TimelinePanel.ClientArea.Controls.Add(m_SWTrackPanel);

			if (Document.ShowLogicalTracks)
			{
				m_TimelinePanel.ClientArea.Controls.Add(m_UltraSplitterLogical);
				m_TimelinePanel.ClientArea.Controls.Add(m_LogicalTrackPanel);
			}

			if (Document.ShowHWTracks)
			{
				m_TimelinePanel.ClientArea.Controls.Add(m_UltraSplitterHW);
				m_TimelinePanel.ClientArea.Controls.Add(m_HWTrackPanel);
			}

			m_UltraSplitterLogical.Collapsed = !Document.ShowLogicalTracks;
			m_UltraSplitterHW.Collapsed = !Document.ShowHWTracks;

			m_TimelinePanel.ResumeLayout(false);
			m_SWTrackPanel.ResumeLayout(false);
			m_LogicalTrackPanel.ResumeLayout(false);
			m_HWTrackPanel.ResumeLayout(false);
			ResumeLayout(false);
		}

		public List<RectangleSelectionRange> GetTimeBoundedRanges(double start, double end)
		{
			List<RectangleSelectionRange> ranges = new List<RectangleSelectionRange>();

			foreach (Track t in m_SWTracks)
			{
				// One range per enabled non-aggregate software track, covering every depth from 0
				// to TrackDepth over the given times and keyed by TrackTid.
				if (t.TrackEnabled && !(t is AggregateTrack))
				{
					RectangleSelectionRange range = new RectangleSelectionRange();
					range.StartTime = start;
					range.EndTime = end;
					range.MinDepth = 0;
					range.MaxDepth = t.TrackDepth;
					range.TrackId = t.TrackTid;
					ranges.Add(range);
				}
			}

			return ranges;
		}

		#endregion //Internal methods

		#region Private Methods
         
		internal static class Profile
		{
			internal static GT.Itt.Domain DomainRender; 

			internal static GT.Itt.StringHandle Render, Dispatch, UpdateCache, ClearSelection;

			/// <summary>
			/// The Conditional attribute removes calls to this method unless PROFILE is defined, so
			/// without it the domain and handle fields stay null.
			/// </summary>
			[System.Diagnostics.Conditional("PROFILE")]
			internal static void DeclareIttDomainsAndStringHandles()
			{
				   Profile.DomainRender = new GT.Itt.Domain("PlatformAnalyzer.TimelineView");

				   Profile.Render = new GT.Itt.StringHandle("Render");
				   Profile.Dispatch = new GT.Itt.StringHandle("Dispatch");
				   Profile.UpdateCache = new GT.Itt.StringHandle("UpdateRenderCache");
				   Profile.ClearSelection = new GT.Itt.StringHandle("ClearSelectionInAllTracks");
			}
		}

		/// <summary>
		/// One shared set of brushes and pens per fill and text colour pair, reused by every track
		/// that draws that pair.
		/// </summary>
		public class BrushAndPenCollection
		{
			public Brush SelectedColorBrush;
			public Brush NonSelectedColorBrush;
			public Pen SelectedBorderColorPen;
			public Pen NonSelectedBorderColorPen;
			public Brush TextColorBrush;
		}

		/// <summary>
		/// Dictionary key for the colour cache; default struct equality compares both colours, so a
		/// pair with the same fill but a different text colour gets its own entry.
		/// </summary>
		private struct ObjectColors
		{
			public uint FillColor;
			public uint TextColor;
		}


		public void InitializeRenderData(uint in_FillColor, uint in_TextColor, ref StateData inout_StateData)
		{
			inout_StateData.Selected = false;

			ObjectColors key;
			key.FillColor = in_FillColor;
			key.TextColor = in_TextColor;

			// Set up render data items.  Ideally this should happen once offline
			// with the remainder of the data..
			BrushAndPenCollection bpc;

			// The cache is static and shared by all views, and every read or write of it goes
			// through this lock. The new entry is added before its brushes are filled, which only
			// works because filling also happens inside the lock.
			lock (s_coloredCollections)
			{
				if (!s_coloredCollections.TryGetValue(key, out bpc))
				{
					bpc = new BrushAndPenCollection();
					s_coloredCollections.Add(key, bpc);

					Color fillColor, borderColor, brighterFillColor, brighterBorderColor, textColor;
					// Color.FromArgb((int)uint) reads the 32 bits as alpha, red, green and blue.
					// The selected fill is the colour as given; the non-selected fill and both
					// pens are the Helpers.Darken or DarkenAlphaBlend variants derived from it.
					fillColor = Color.FromArgb((int)in_FillColor);
					borderColor = Helpers.DarkenAlphaBlend(Color.FromArgb((int)in_FillColor), 75);
					brighterFillColor = Helpers.Darken(fillColor, 125);
					brighterBorderColor = Helpers.DarkenAlphaBlend(borderColor, 75);
					textColor = Color.FromArgb((int)in_TextColor);

					bpc.SelectedColorBrush = new SolidBrush(fillColor);
					bpc.SelectedBorderColorPen = new Pen(brighterFillColor);
					bpc.NonSelectedColorBrush = new SolidBrush(borderColor);
					bpc.NonSelectedBorderColorPen = new Pen(brighterBorderColor);
					bpc.TextColorBrush = new SolidBrush(textColor);
				}
			}

			inout_StateData.BrushAndPens = bpc;
		}

		public void UpdateHScrollValue(int in_Change)
		{
			// Clamps to [Minimum, Maximum - LargeChange]: with Maximum 10000 and LargeChange 2500,
			// 7400 + 250 becomes 7500. Setting a different Value raises ValueChanged whenever the
			// handler is attached.
			int lclNewValue = m_HScroll.Value + in_Change;

			if (lclNewValue < m_HScroll.Minimum)
			{
				lclNewValue = m_HScroll.Minimum;
			}
			else if (lclNewValue >= GetHScrollMaxVisible())
			{
				lclNewValue = GetHScrollMaxVisible();
			}

			m_HScroll.Value = lclNewValue;
		}

		public bool SelectionExists(out double out_MinStart, out double out_MaxEnd)
		{
			out_MinStart = m_SelectionBoundStartTime;
			out_MaxEnd = m_SelectionBoundEndTime;

			// False until selection processing reports a real range, because the bounds start as
			// MaxValue and MinValue.
			return m_SelectionBoundStartTime <= m_SelectionBoundEndTime;
		}

		/// <summary>
		/// Per-track time extent of the current selection, keyed by track id in m_TrackExtents.
		/// </summary>
		public struct Extents
		{
			public double MinStart;
			public double MaxEnd;
		}
        
		public bool SelectionExistsInTrack(uint in_TrackId, out double out_MinStart, out double out_MaxEnd)
		{
			Extents extents;

			if (m_TrackExtents != null && m_TrackExtents.TryGetValue(in_TrackId, out extents))
			{
				out_MinStart = extents.MinStart;
				out_MaxEnd = extents.MaxEnd;

				return true;
			}

			// A miss reports the empty sentinels, so callers that compare start <= end see no
			// selection.
			out_MinStart = double.MaxValue;
			out_MaxEnd = double.MinValue;

			return false;
		}

		private void InitializeTracks(List<TrackInfo> in_TrackList)
		{
			// The logical panel is hidden when the trace reports no logical tracks.
			if (m_PaCoreDocument.TraceInformation.NumLogicalTracks > 0)
			{
				m_LogicalTrackPanel.Visible = true;
			}
			else
			{
				m_LogicalTrackPanel.Visible = false;
			}

			foreach (TrackInfo info in in_TrackList)
			{
				// Every track's info is registered, even when the matching track is not created
				// below.
				m_TimelineTracks.InsertTrackInfo(info);

				if (info.Type == TrackType.OverlappedRectangle)
				{
					// Task group, frame and event tracks are created only when the trace has
					// objects of that kind; queue tracks always; any other type becomes a nested
					// rectangle track, whose handle may then change its type.
					if (m_PaCoreDocument.TraceInformation.NumTaskGroups > 0)
					{
						CreateTaskGroupTrack(info.StartTime, info.TrackId);
					}
				}
				else if (info.Type == TrackType.Queue)
				{
					CreateQueueTrack(info.StartTime, info.TrackId);
				}
				else if (info.Type == TrackType.Frame)
				{
					if (m_PaCoreDocument.TraceInformation.NumFrames > 0)
					{
						CreateFrameTrack(info.StartTime, info.TrackId);
					}
				}
				else if (info.Type == TrackType.Event)
				{
					if (m_PaCoreDocument.TraceInformation.NumEvents > 0)
					{
						CreateEventTrack(info.StartTime, info.TrackId);
					}
				}
				else
				{
					CreateNestedRectangleTrack(info.StartTime, info.TrackId);
				}
			}

			// Created after the loop so it receives the final nested rectangle track count.
			CreateAggregateTrack(AT_PID_TID, m_TimelineTracks.NumNRTracks);

			if (m_PaCoreDocument.TraceInformation.NumHWTracks > 0)
			{
				SuspendLayout();
				m_HWTrackPanel.SuspendLayout();
				m_HWTrackPanel.Visible = false;

				// One context switch track covers all hardware tracks; when m_HWTracks starts
				// empty, m_HWTracks[0] is the track just created and is attached to the hardware
				// panel.
				CreateTCXTrack((int)m_PaCoreDocument.TraceInformation.NumHWTracks);
				AddHWTrack(m_HWTracks[0]);

				m_HWTrackPanel.Visible = true;
				ResumeLayout(false);
				m_HWTrackPanel.ResumeLayout(false);
			}
		}

		private void FinalizeTrackCreation()
		{
			if (m_TrackInitialization)
			{
				// The first call resets the render counter and sorts, which attaches every enabled
				// track, then clears m_TrackInitialization so DispatchRender stops returning
				// early.
				m_NumRenderCalls = 0;
				m_TimelineTracks.NumHWTracks = m_PaCoreDocument.TraceInformation.NumHWTracks;
				SortTracks(m_PaCoreDocument.TrackSortMode);
				m_TrackInitialization = false;
			}
			else
			{
				m_PaCoreDocument.UpdateProgramStatus(new StringBuilder(""), false);
			}

			m_PaCoreDocument.UpdateProgramStatus(new StringBuilder(""), false);

			// Aggregate tracks are created enabled, so they are switched off here when the
			// document hides task aggregates.
			if (!m_Document.ShowTaskAggregates)
			{
				ToggleAggregateTracks(false);
			}

			// The first real render, a full Recompute.
			DispatchRender(TimelineConsts.RenderAction.Recompute);
		}

		private void CreateAggregateTrack(uint in_Key, int in_NumNRTTracks)
		{
			// Needs the entry InitializeView registered under AT_PID_TID.
			TrackInfo info = m_TimelineTracks.GetTrackInfo(in_Key);
			AggregateTrack track = new DepthZeroAggregateTrack(m_PaRoot, m_PaCoreDocument, this, info.Handle, info.Id, info.TrackId, in_NumNRTTracks, m_PaCoreDocument.PanelManager.CenterStagePanel.Size.Width);
			track.Show();
			m_SWTracks.Add(track);
		}

		private void CreateTaskGroupTrack(double in_StartTime, uint in_Key)
		{
			TrackInfo info = m_TimelineTracks.GetTrackInfo(in_Key);
			TaskGroupTrack track = new TaskGroupTrack(m_PaRoot, m_PaCoreDocument, this, info.Handle, info.Id, info.TrackId, m_PaCoreDocument.PanelManager.CenterStagePanel.Size.Width, (int)info.Depth, TrackType.OverlappedRectangle);
			track.SetTrackStartTime(in_StartTime);
			track.Show();
			m_SWTracks.Add(track);
		}

		private void CreateFrameTrack(double in_StartTime, uint in_Key)
		{
			TrackInfo info = m_TimelineTracks.GetTrackInfo(in_Key);
			FrameTrack track = new FrameTrack(m_PaRoot, m_PaCoreDocument, this, info.Handle, info.Id, info.TrackId, m_PaCoreDocument.PanelManager.CenterStagePanel.Size.Width, (int)info.Depth, TrackType.Frame);
			track.SetTrackStartTime(in_StartTime);
			track.Show();
			m_SWTracks.Add(track);
		}

		private void CreateEventTrack(double in_StartTime, uint in_Key)
		{
			TrackInfo info = m_TimelineTracks.GetTrackInfo(in_Key);
			EventTrack track = new EventTrack(m_PaRoot, m_PaCoreDocument, this, info.Handle, info.Id, info.TrackId, m_PaCoreDocument.PanelManager.CenterStagePanel.Size.Width, (int)info.Depth, TrackType.Event);
			track.SetTrackStartTime(in_StartTime);
			track.Show();
			m_SWTracks.Add(track);
		}

		private void CreateNestedRectangleTrack(double in_StartTime, uint in_Key)
		{
			TrackInfo info = m_TimelineTracks.GetTrackInfo(in_Key);
			TrackType trackType = info.Type;

			// The handle prefix overrides the stored type, which decides the panel (CPU and GPU go
			// to the logical panel) and the sort group.
			if (info.Handle.StartsWith("DX CPU"))
			{
				trackType = TrackType.CPU;
			}
			else if (info.Handle.StartsWith("DX GPU"))
			{
				trackType = TrackType.GPU;
			}
			else if (info.Handle.StartsWith("Trace Service"))
			{
				trackType = TrackType.TraceService;
			}

			NestedRectangleTrack track = new NestedRectangleTrack(m_PaRoot, m_PaCoreDocument, this, info.Handle, info.Id, info.TrackId, m_PaCoreDocument.PanelManager.CenterStagePanel.Size.Width, (int)info.Depth, trackType);
			track.SetTrackStartTime(in_StartTime);
			track.Show();
			m_SWTracks.Add(track);
		}

		private void CreateQueueTrack(double in_StartTime, uint in_Key)
		{
			TrackInfo info = m_TimelineTracks.GetTrackInfo(in_Key);
			QueueTrack track = new QueueTrack(m_PaRoot, m_PaCoreDocument, this, info.Handle, info.Id, info.TrackId, m_PaCoreDocument.PanelManager.CenterStagePanel.Size.Width, (int)info.Depth, TrackType.Queue);
			track.SetTrackStartTime(in_StartTime);
			track.Show();
			m_SWTracks.Add(track);
		}

		private void CreateTCXTrack(int in_NumHWTracks)
		{
			// Context switch tracks go to m_HWTracks, which DispatchRender renders separately from
			// m_SWTracks.
			TCXTrack track = new TCXTrack(m_PaRoot, m_PaCoreDocument, this, in_NumHWTracks, m_PaCoreDocument.PanelManager.CenterStagePanel.Size.Width);
			track.Show();
			m_HWTracks.Add(track);
		}

		private Point FixRulerAndLabelOffset(Point in_p)
		{
			// Moves x from view coordinates into drawing-area coordinates: x equal to
			// TrackLabelWidth becomes 0.
			return new Point(in_p.X - TimelineConsts.TrackLabelWidth, in_p.Y);
		}

		private void GetDragSelectionSet(List<RectangleSelectionRange> in_Ranges, List<HashSet<PaObjectType>> in_SelectableTypes)
		{
			double beginTime = m_DragSelectionBeginTime;
			double endTime = m_DragSelectionEndTime;
			// Ends are swapped into ascending order, so dragging right to left or bottom to top
			// gives the same set.
			GT.gpautils1.SwapIfGreater(ref beginTime, ref endTime);

			int beginY = m_SelectionBeginY;
			int endY = m_SelectionEndY;
			GT.gpautils1.SwapIfGreater(ref beginY, ref endY);

			// Collect the compatible tracks that intersect the vertical extent of the drag
			List<Track> tracksInSelection = new List<Track>();

			foreach (Track t in m_SWTracks)
			{
				// Overlap is strict: a drag over Y 120..180 includes a track at Y 100 with height
				// 30 but not one starting at Y 180.
				if (TrackCompatibleForDragSelection(t.TrackType) && beginY < t.Location.Y + t.Height && endY > t.Location.Y)
				{
					tracksInSelection.Add(t);
				}
			}

			foreach (Track t in tracksInSelection)
			{
				t.GetDragSelectionSet(in_Ranges, in_SelectableTypes);
			}
		}

		private bool SelectionIncludesTaskGroups()
		{
			foreach (Track t in m_SWTracks)
			{
				TaskGroupTrack taskGroupTrack = t as TaskGroupTrack;
				if (taskGroupTrack != null && taskGroupTrack.SelectionExists())
				{
					return true;
				}
			}

			return false;
		}

		private void SortTracks(IComparer<Track> comparer)
		{
			SuspendLayout();
			m_SWTrackPanel.SuspendLayout();
			m_SWTrackPanel.Visible = false;
			m_LogicalTrackPanel.SuspendLayout();
			m_LogicalTrackPanel.Visible = false;

			// Tracks are split by type and re-added in a fixed group order: aggregate, task
			// group/frame/event, CPU, GPU, nested, trace service, custom, queue. A track whose
			// type is in none of these groups is not re-added to m_SWTracks.
			List<Track> aggregateTracks = m_SWTracks.Where(t => TrackType.Aggregate == t.TrackType).ToList();
			List<Track> taskGroupTracks = m_SWTracks.Where(t => TrackType.OverlappedRectangle == t.TrackType || TrackType.Frame == t.TrackType || TrackType.Event == t.TrackType).ToList();
			List<Track> cpuTracks = m_SWTracks.Where(t => TrackType.CPU == t.TrackType).ToList();
			List<Track> gpuTracks = m_SWTracks.Where(t => TrackType.GPU == t.TrackType).ToList();
			List<Track> nestedTracks = m_SWTracks.Where(t => TrackType.NestedRectangle == t.TrackType).ToList();
			List<Track> traceServiceTracks = m_SWTracks.Where(t => TrackType.TraceService == t.TrackType).ToList();
			List<Track> customTracks = m_SWTracks.Where(t => TrackType.Custom == t.TrackType).ToList();
			List<Track> queueTracks = m_SWTracks.Where(t => TrackType.Queue == t.TrackType).ToList();

			m_SWTracks.Clear();
			// Only the software and logical panels are emptied; the hardware panel keeps its
			// controls.
			m_SWTrackPanel.ClientArea.Controls.Clear();
			m_LogicalTrackPanel.ClientArea.Controls.Clear();

			// CPU, GPU and trace service groups are not sorted and keep their previous relative
			// order.
			aggregateTracks.Sort(comparer);
			taskGroupTracks.Sort(comparer);
			nestedTracks.Sort(comparer);
			customTracks.Sort(comparer);
			queueTracks.Sort(comparer);

			// AddEnabledTrack puts each track back into m_SWTracks and attaches only the enabled
			// ones, so disabled tracks stay hidden after a sort.
			aggregateTracks.ForEach(t => AddEnabledTrack(t));
			taskGroupTracks.ForEach(t => AddEnabledTrack(t));
			cpuTracks.ForEach(t => AddEnabledTrack(t));
			gpuTracks.ForEach(t => AddEnabledTrack(t));
			nestedTracks.ForEach(t => AddEnabledTrack(t));
			traceServiceTracks.ForEach(t => AddEnabledTrack(t));
			customTracks.ForEach(t => AddEnabledTrack(t));
			queueTracks.ForEach(t => AddEnabledTrack(t));

			// Done after re-adding, so the lookup indexes the new list order.
			UpdateTidLookup();

			m_SWTrackPanel.Visible = true;
			m_SWTrackPanel.ResumeLayout(false);
			m_LogicalTrackPanel.Visible = true;
			m_LogicalTrackPanel.ResumeLayout(false);
			ResumeLayout(false);
		}

		private void UpdateTidLookup()
		{
			m_TidLookup.Clear();

			for (int i = 0; i < m_SWTracks.Count; i++)
			{
				// Maps TrackTid to its index in m_SWTracks; two tracks with the same TrackTid make
				// Dictionary.Add throw.
				m_TidLookup.Add(m_SWTracks[i].TrackTid, i);
			}
		}

		private void OnSettingsChanged(string pattern, object data)
		{
			int separator = pattern.LastIndexOf(".");
			string setting = pattern.Substring(separator);

			switch (setting)
			{
				case "ShowSubtasks":
				case "ShowClocks":
				case "ShowEvents":
				case "TaskAggregatesVisible":
					break;
			}
		}

		private bool TrackCompatibleForDragSelection(TrackType in_type)
		{
			// Compatible means the same type as the track the drag started on, or both in
			// {NestedRectangle, TraceService}, or both in {CPU, GPU}: a drag starting on a
			// TraceService track reaches nested tracks but not CPU tracks.
			if (in_type == m_DragSelectionTrackType)
			{
				return true;
			}

			if (m_DragSelectionTrackType == TrackType.NestedRectangle || m_DragSelectionTrackType == TrackType.TraceService)
			{
				if (in_type == TrackType.NestedRectangle || in_type == TrackType.TraceService)
				{
					return true;
				}
			}

			if (m_DragSelectionTrackType == TrackType.CPU || m_DragSelectionTrackType == TrackType.GPU)
			{
				if (in_type == TrackType.CPU || in_type == TrackType.GPU)
				{
					return true;
				}
			}

			return false;
		}
		#endregion

		#region Properties 
		/// <summary>
		/// Static, so one lock object is shared by every TimelineView instance.
		/// </summary>
		internal object DrawLock
		{
			get{ return m_DrawLock; }
		}
		public int WindowLeft
		{
			get{ return TimelineConsts.TrackLabelWidth; }
		}
		internal int WindowWidth
		{
			// Pixel width of the drawing area, the view width minus the label column; all
			// timestamp and pixel conversions and the scroll bar Maximum use it.
			get{ return this.Width - WindowLeft; }
		}
		public int WindowHeight
		{
			get{ return this.Height; }
		}
		/// <summary>
		/// Visible time window; SetScreenBounds is where this code updates it, and renders take a
		/// copy when dispatched.
		/// </summary>
		public double WindowLeftTS
		{
			get;
			set;
		}
		public double WindowRightTS
		{
			get;
			set;
		}
		public double StartTime
		{
			get
			{
				return m_PaCoreDocument.TraceInformation.Start;
			}
		}
		public double EndTime
		{
			get
			{
				return m_PaCoreDocument.TraceInformation.End;
			}
		}
		public bool ShowDistance
		{
			get
			{
				return m_ShowDistance;
			}
			set
			{
				m_ShowDistance = value;
				m_TimeRuler.Refresh();
			}
		}
		public string ClickSelectionSet
		{
			get
			{
				// Never returns null: the value is "" until UpdateClickSelectionSet first runs.
				return m_clickSelectionSet == null ? "" : m_clickSelectionSet;
			}

			set
			{
				m_clickSelectionSet = value;
			}
		}

		/// <summary>
		/// Cleared and refilled in place by UpdateClickSelectionSet, so callers holding this list
		/// see the changes.
		/// </summary>
		public List<Id> ClickSelectionExcludeSet
		{
            get
            {
                return m_ClickSelectionExcludeSet;
            }
		}

        public bool DraggedSelection
        {
            get;
            set;
        }

		public PaCore.PaRoot.PaCoreDocument Document
		{
			get
			{
				return m_PaCoreDocument;
			}
		}

		public int NumTracks
		{
			get
			{
				return m_SWTracks.Count;
			}
		}

		/// <summary>
		/// This is called from a multiplicity of background threads and
		/// expected to reach the foreground thread by making owner callback
		/// </summary>
		private void UpdateRenderCache(TimelineConsts.RenderDispatchInfo in_RenderDispatchInfo)
		{
			// Runs on the UI thread after each ruler or track completion; most calls do nothing
			// beyond the loan check until the last completion arrives.
			bool discardQueuedAction = false;
			TimelineConsts.RenderAction nextAction = TimelineConsts.RenderAction.ReuseBackgroundThenRecompute;

			// False while the completion is being processed, true again only after a full refresh
			// below.
			m_RenderComplete = false;

			// Synchronized on dispatch info
			lock (in_RenderDispatchInfo)
			{
				// Once each of the tracks which has a borrower has completed we can
				// issue a borrower ended notification to make sure all resources are released
				if (in_RenderDispatchInfo.Lenders.Count == 0)
				{
					// When no lenders remain, every borrower is told its loans end, and the list
					// is cleared so this happens once per dispatch even though later completions
					// pass through here too.
					foreach (ITimelineDataBorrower borrower in in_RenderDispatchInfo.Borrowers)
					{
						borrower.LoansEnding(in_RenderDispatchInfo);
					}

					in_RenderDispatchInfo.Borrowers.Clear();
				}
			}
				
			// Synchronized on object state but not on dispatch info
			if (in_RenderDispatchInfo.TracksDispatched.Count == 0 && in_RenderDispatchInfo.TimeRulerReadyForRefresh)
			{
				// Every track and the ruler have reported. A request that arrived during the
				// render is taken off the queue and replayed after this refresh, and the queue
				// goes back to its default action.
				if (m_WaitingForAChanceToRender)
				{
					// DispatchRender was called again so background tasks have to be re-issued
					// We call DispatchRender to do this so that the number of render calls can
					// be checked.
					discardQueuedAction = true;
					nextAction = m_ActionWhenRender;

					m_WaitingForAChanceToRender = false;
					m_ActionWhenRender = TimelineConsts.RenderAction.ReuseBackgroundThenRecompute;
				}

				// Flags whether the selection moved after the render was dispatched, meaning the
				// drawn selection may already be out of date.
				if (m_SelectionBeginTime != m_DispatchedRenderSelectionStartTime ||
					m_SelectionEndTime != m_DispatchedRenderSelectionEndTime)
				{
					m_DispatchedRenderSelectionChanging = true;
				}
				else
				{
					m_DispatchedRenderSelectionChanging = false;
				}

				// Push all of the render data into the tracks
				foreach (Track t in in_RenderDispatchInfo.TracksReadyForRefresh)
				{
					// Data for every reporting track is pushed together, so all tracks and the
					// ruler show the same window at once.
					t.RefreshTrack(in_RenderDispatchInfo.State);
				}

				m_TimeRuler.Refresh();

				// Full renders reset the counter and detail renders decrement it, never below 0,
				// so the next DispatchRender finds it at 0 and renders instead of queueing.
				if (in_RenderDispatchInfo.Action == TimelineConsts.RenderAction.Recompute || in_RenderDispatchInfo.Action == TimelineConsts.RenderAction.ReuseBackgroundThenRecompute)
				{
					m_NumRenderCalls = 0;
				}
				else
				{
					m_NumRenderCalls--;
					if (m_NumRenderCalls < 0)
					{
						m_NumRenderCalls = 0;
					}
				}

				m_RenderComplete = true;
			}

			if (discardQueuedAction)
			{
				// Replayed through DispatchRender so the counter check and the queue merging apply
				// again.
				DispatchRender(nextAction);
			}
		}

		public enum TrackSortOrder { ByStartTime, ByName };
		#endregion

		#region Implementation
		private System.Windows.Forms.TableLayoutPanel m_TableLayoutPanel;
		private UltraSplitter m_UltraSplitterLogical;
		private UltraSplitter m_UltraSplitterHW;
		private UltraPanel m_SWTrackPanel;
		private UltraPanel m_LogicalTrackPanel;
		private UltraPanel m_HWTrackPanel;
		private UltraPanel m_TimeRulerPanel;
		private UltraPanel m_TimelinePanel;
		private UltraPanel m_ScrollPanel;

		/// <summary>
		/// Thumb position at the last SetScreenBounds; HScroll_ValueChanged measures its delta from
		/// it.
		/// </summary>
		private int m_LastHScrollValue;
		/// <summary>
		/// Unrounded thumb size in scroll units, used to convert scroll units to timestamps.
		/// </summary>
		private double m_LargeChangeScroll;
		/// <summary>
		/// Set by UpdateRenderCache when the selection times changed during the last render.
		/// </summary>
		private bool m_DispatchedRenderSelectionChanging;
		private double m_DispatchedRenderSelectionStartTime;
		private double m_DispatchedRenderSelectionEndTime;
		private bool m_MouseInside;
		private bool m_ShowDistance;
		/// <summary>
		/// Which buffer the next full render targets; DispatchRender flips it.
		/// </summary>
		private TimelineConsts.RenderState m_RenderState;
		private bool m_RenderComplete;
		private string m_clickSelectionSet;
		private int m_SelectionBeginY;
		private int m_SelectionEndY;
		private bool m_SelectionAddToCurrent;
		/// <summary>
		/// True when the current selection came from outside this view, as decided by
		/// SelectionProcessingStarted.
		/// </summary>
		private bool m_HasExternalSelection;
		/// <summary>
		/// Set by this view's selection methods just before calling the engine;
		/// SelectionProcessingStarted consumes it under m_SelectionOriginationLock.
		/// </summary>
		private bool m_ComingSelectionIsMine;
		private bool m_SelectionInProcess;
		/// <summary>
		/// Set when a DispatchRender had to queue, and cleared by UpdateRenderCache when it replays
		/// m_ActionWhenRender.
		/// </summary>
		private bool m_WaitingForAChanceToRender;
		/// <summary>
		/// 0 when idle and 1 while a render is in flight.
		/// </summary>
		private int m_NumRenderCalls;
		private PaCore.PaRoot.PaCoreDocument m_PaCoreDocument;
		private PaCore.PaRoot.PaRoot m_PaRoot;
		private TimeRuler m_TimeRuler;
		private System.Windows.Forms.HScrollBar m_HScroll;
		private Infragistics.Win.Misc.ScrollProperties m_VScroll;
		private ContextSwitchMode m_ContextSwitchMode;

		private static object m_DrawLock = new object();
		public const int kRectangleHeight = 15;
		/// <summary>
		/// Filled on demand by InitializeRenderData; entries are never removed.
		/// </summary>
		private static Dictionary<ObjectColors, BrushAndPenCollection> s_coloredCollections =
			new Dictionary<ObjectColors, BrushAndPenCollection>();
		private System.Windows.Forms.Timer m_SampleTimer = new System.Windows.Forms.Timer();
		/// <summary>
		/// Track id to index in m_SWTracks as of the last SortTracks.
		/// </summary>
		private Dictionary<uint, int> m_TidLookup = new Dictionary<uint, int>();

		/// <summary>
		/// All software and logical tracks, enabled or not; enabled state decides whether a track
		/// is attached and rendered.
		/// </summary>
		private List<Track> m_SWTracks = new List<Track>();
		private List<Track> m_HWTracks = new List<Track>();
		private List<Track> m_AggTracks = new List<Track>();
		private Point m_InitialMousePos = new Point();
		private Point m_MousePos = new Point();
		private List<Id> m_ClickSelectionExcludeSet = new List<Id>();
		/// <summary>
		/// MaxValue and MinValue mark an empty selection, since any real time lies between them.
		/// </summary>
		private double m_SelectionBeginTime = double.MaxValue;
		private double m_SelectionEndTime = double.MinValue;
		private double m_DragSelectionBeginTime = double.MaxValue;
		private double m_DragSelectionEndTime = double.MinValue;
		private TrackType m_DragSelectionTrackType = TrackType.None;
		/// <summary>
		/// Guards the selection origin flags between this view's selection calls and the processing
		/// start and stop notifications.
		/// </summary>
		private Object m_SelectionOriginationLock = new Object();
		/// <summary>
		/// Default queued action, restored by UpdateRenderCache after each replay.
		/// </summary>
		private TimelineConsts.RenderAction m_ActionWhenRender = TimelineConsts.RenderAction.ReuseBackgroundThenRecompute;
		private TimelineTracks m_TimelineTracks = new TimelineTracks();
		private double m_SelectionBoundStartTime = double.MaxValue;
		private double m_SelectionBoundEndTime = double.MinValue;
		private Dictionary<uint, Extents> m_TrackExtents = new Dictionary<uint, Extents>();
		
		/// <summary>
		/// While true, DispatchRender returns at once; FinalizeTrackCreation clears it after all
		/// tracks are built and sorted.
		/// </summary>
		private bool m_TrackInitialization = true;
		private bool m_IsStateFront = true;
        private SelectionRectangle m_SelectionRect = new SelectionRectangle();
        
		String m_AssemblyQualifiedName = (typeof(PaCore.PaRoot.PaCoreDocument)).FullName + ".";
		#endregion

		/// <summary>
		/// Invalid is the upper bound used by the constructor's range check; a new mode has to go
		/// before it.
		/// </summary>
		public enum ContextSwitchMode { InstrumentedAndNoninstrumented = 0,
			InstrumentedOnly,
			NoninstrumentedOnly,
			UseCPUColor,
			Invalid};

		// This partition is the space where we define all of the callback delegates, either
		// public or private, and define the allied accessor helpers that most likely should not
		// be directly injected for safety concerns.
	private delegate void AddControlDelegate(Control in_control);
	/// <summary>
	/// Used with Invoke to run ControlCollection.Add and SetChildIndex on the UI thread when tracks
	/// are added from another thread.
	/// </summary>
	private delegate void SetChildIndexDelegate(Control in_control, int in_index);
	
	public SelectionRectangle SelectionRect
    {
        get
        {
            return m_SelectionRect;
        }
    }

	public bool IsStateFront
	{
		get
		{
			return m_IsStateFront;
		}
	}

	public bool RenderComplete
	{
		get
		{
			return m_RenderComplete;
		}
	}

	/// <summary>
	/// True when the active selection came from outside this view.
	/// </summary>
	public bool HasExternalSelection
	{
		get
		{
			return m_HasExternalSelection;
		}
	}

	public ContextSwitchMode CtxColorMode
	{
		get
		{
			return m_ContextSwitchMode;
		}
	}

		/// <summary>
		/// These delegates let BackgroundUpdateProcessingComplete and DispatchRender repost
		/// themselves to the UI thread through BeginInvoke.
		/// </summary>
		private delegate void TrackBackgroundUpdateProcessingComplete(Track in_Track,
			TimelineConsts.RenderDispatchInfo in_RenderDispatchInfo);

	private delegate void TimeRulerBackgroundUpdateProcessingComplete(TimeRuler in_TimeRuler,
			TimelineConsts.RenderDispatchInfo in_RenderDispatchInfo);

	private delegate void TrackDispatchRender(TimelineConsts.RenderAction in_RenderAction);
	}
}
