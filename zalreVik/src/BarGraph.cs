/*
 * Hosts a bar-drawing panel inside a user control and paints the axis line, tick marks, rotated
 * value markers and the X and Y axis labels in the margins around it. Most public methods forward
 * to the panel, and those that change the Y data or Y zoom also repaint the strip left of it that
 * holds the ticks and values. A background thread waits on an auto-reset event that mouse moves
 * signal and on a dying event; once the mouse has been still for a second it posts a call to the
 * UI thread, which asks the panel for tooltip text at the cursor. Dispose clears the callbacks and
 * calls Dying, which stops that thread and disposes the panel and tooltip.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace zalreVik
{
	public partial class BarGraph : System.Windows.Forms.UserControl, IBarGraphView
	{
		/// <summary>
		/// InitializeComponent must come first because it creates barsPanel, which SetResetEvent
		/// uses; both events must exist before the thread starts, since ToolTipThread waits on
		/// them.
		/// </summary>
		public BarGraph()
		{
			InitializeComponent();

			m_dying= new ManualResetEvent(false);
			m_toolTip = new System.Windows.Forms.ToolTip();
			m_toolTip.UseFading = true;
			m_toolTip.UseAnimation = true;
			// The tooltip delays match the one-second idle timeout used by ToolTipThread.
			m_toolTip.InitialDelay = toolTipReshowDelay;
			m_toolTip.AutoPopDelay = 5000;
			m_toolTip.ReshowDelay = toolTipReshowDelay;
			m_toolTip.ShowAlways = false;

			m_toolTipEvent = new AutoResetEvent( false );
			barsPanel.SetResetEvent( m_toolTipEvent );
			Thread thr = new Thread( new ThreadStart( ToolTipThread ) );
			thr.Name = "BarGraph Tooltip Handler";
			// A background thread does not keep the process alive if Dying is never called.
			thr.IsBackground = true;
			thr.Start();
		}

		/// <summary>
		/// Setting m_dying first wakes the tooltip thread from either of its waits, since m_dying
		/// is in the wait array, and ends its loop; m_toolTip is nulled so a tooltip call already
		/// posted to the UI thread skips it.
		/// </summary>
		public void Dying()
		{
			m_dying.Set();
			barsPanel.Dying();
			barsPanel.Dispose();
			if( m_toolTip != null )
			{
				m_toolTip.Dispose();
				m_toolTip = null;
			}
		}

		[Category( "VarianceBarColor" )]
        [global::System.ComponentModel.Description("Color of the variance bars when they are displayed")]
        public Color VarianceColor
        {
			get { return m_varianceColor; }
			// Each setter stores the color for the getter and hands the panel a new solid brush
			// built from it.
			set { m_varianceColor = value; barsPanel.m_varianceBrush = new System.Drawing.SolidBrush(m_varianceColor); }
        }
		[Category( "Colors" )]
        [global::System.ComponentModel.Description("Background color of the dallaria region")]
	    public Color GraphBackColor
        {
			get { return m_graphBackColor; }
			set { m_graphBackColor = value; barsPanel.m_graphBackBrush = new System.Drawing.SolidBrush(m_graphBackColor); }
        }
		[Category( "Colors" )]
        [global::System.ComponentModel.Description("Color of selection rectangle")]
        public Color SelectionColor
        {
			get { return m_selectionColor; }
			set { m_selectionColor = value; barsPanel.m_selectionBrush = new System.Drawing.SolidBrush(m_selectionColor); }
        }
		[Category( "Colors" )]
        [global::System.ComponentModel.Description("Color of the variance bars when they are displayed")]
        public Color MarkerColor
        {
			get { return m_markerColor; }
			set { m_markerColor = value; barsPanel.m_markerBrush = new System.Drawing.SolidBrush(m_markerColor); }
        }

		/// <summary>
		/// Each mouse move sets the auto-reset event, which restarts the one-second wait; a timeout
		/// means the mouse was idle, so the tooltip is shown once and the thread then blocks with
		/// no timeout until the next move or until dying.
		/// </summary>
		private void ToolTipThread()
		{
			// initial state is not signaled
			WaitHandle[] awh = new WaitHandle[] { m_toolTipEvent, m_dying };
			// WaitOne(0) only polls the dying event, so the loop exits after whichever wait it
			// woke from.
			while( !m_dying.WaitOne(0) )
			{
				// wait until signaled or time out

				if( WaitHandle.WaitAny( awh, toolTipReshowDelay ) == WaitHandle.WaitTimeout )
				{
					toolTip_Show();
					WaitHandle.WaitAny( awh );	// wait for the AutoResetEvent to be signaled
				}
			}
		}
		// called from threaded callback
		private void toolTip_Show()
		{
			// Called from the worker thread, so it reposts itself with BeginInvoke, which does not
			// block the worker; the rest runs on the UI thread, where Control.MousePosition gives
			// screen coordinates.
			if( InvokeRequired )
			{
				BeginInvoke( new VoidCallback( toolTip_Show ) );
				return;
			}
			string toolTipText = null;
			if( barsPanel.toolTipHit( Control.MousePosition, ref toolTipText ) )
			{
				// Dying may have run between the post and this call.
				if( m_toolTip != null )
					m_toolTip.SetToolTip( barsPanel, toolTipText );
			}
		}
		#region mouse activity
		protected override void OnMouseClick(MouseEventArgs e)
		{
			if( e.Button == MouseButtons.Middle && m_middleClickHandler != null )
				m_middleClickHandler();
			base.OnMouseClick( e );
		}
		protected override void OnMouseEnter( EventArgs e )
		{
			Form form = FindForm();
			if( form == Form.ActiveForm || form.IsMdiChild )
				this.Focus();
			base.OnMouseEnter( e );
		}
		/// <summary>
		/// Setting the event restarts the tooltip thread's idle timer.
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			// tell the threaded tooltip handler the mouse has moved
			m_toolTipEvent.Set();
			base.OnMouseMove( e );
		}
		#endregion

		#region size events
		protected override void OnClientSizeChanged( EventArgs e )
		{
			base.OnClientSizeChanged( e );
			// The panel keeps 64 pixels of width for the margins and loses 6 pixels of height, or
			// 31 (6 plus the 25-pixel label strip) when an X label is shown: an 802x490 control
			// gives a 738x459 panel with a label.
			if( m_labelX == null )
				barsPanel.Size = Size.Add( this.Size, new Size( -64, -6 ) );
			else
				barsPanel.Size = Size.Add( this.Size, new Size( -64, -31 ) );
			// The label rectangles depend on the new panel size, so they are recomputed after it.
			setLabelXRect();
			setLabelYRect();
			InvalidateYLabelMarkers();
			barsPanel.Invalidate();
		}
		#endregion

		#region paint
		protected override void OnPaint(PaintEventArgs e)
		{
			Brush brush = new System.Drawing.SolidBrush(this.ForeColor);
			Graphics g = e.Graphics;
			base.OnPaint(e);
			if( m_labelX != null )
				g.DrawString( m_labelX, this.Font, brush, m_labelXrect.X, m_labelXrect.Y );

			// Leaves a 20-pixel margin at top and bottom: a panel at Y 3 with height 484 gives h
			// 444 and bottomY 447.
			float h = barsPanel.Size.Height - 2 * 20;	// height of the barsPanel proper
			float bottomY = barsPanel.Location.Y + h;	// bottom of the panels clientarea

			// With a zero interval the tick loop would never end, so ticks and markers are
			// skipped.
			if( barsPanel.IntervalYPixels > 0 )
			{
				RectangleF rect;

				// draws a y-axis separator line
				rect = new RectangleF( barsPanel.Location.X - 1, barsPanel.Location.Y, 1, h);
				g.FillRectangle( brush, rect );

				// Each tick is a 5x1 rectangle whose right end touches the axis line, stepped up
				// from bottomY.
				rect = new RectangleF( barsPanel.Location.X - tickLength, 0, tickLength, 1 );
				// tic marks to the left of the axis
				for( double y = 0; y < h; y += barsPanel.IntervalYPixels )
				{
					rect.Y = bottomY - (int)Math.Round(y);
					g.FillRectangle( brush, rect );
				}
			}

			// After a -90 degree rotation a point (x, y) lands at device (y, -x), so text drawn at
			// (-deviceY, deviceX) reads bottom to top.
			g.RotateTransform( -90f );
			g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;

			g.DrawString( m_labelY, this.Font, brush, -m_labelYrect.Y - m_labelYrect.Height, m_labelYrect.X );

			// draw the y value markers
			if( barsPanel.IntervalYPixels > 0 )
			{
				// The value column sits left of the ticks by fontSpace plus the Y label width:
				// with the panel at x 45 and a 13-pixel label, 45 - 5 - 10 - 13 = 17.
				float labelX = barsPanel.Location.X - tickLength - fontSpace - m_labelYrect.Width;
				// skip markers that would overlap the previously drawn one
				int lastEnd = -100 - (int)bottomY;
				string format = barsPanel.fmt( barsPanel.IntervalYValue );
				for( double yValue = 0, yPixel = 0; yPixel < h; yValue += barsPanel.IntervalYValue, yPixel += barsPanel.IntervalYPixels )
				{
					string value = yValue.ToString( format );
					SizeF size = g.MeasureString( value, this.Font );
					// In rotated coordinates this starts the text half its length below the tick
					// so it is centred on it.
					int y = (int) Math.Round(yPixel) - (int)(bottomY + size.Width/2);
					// A marker is drawn only if it starts past the end of the last drawn one and
					// ends below the control's top; the start value of -100 - bottomY lets the
					// first marker through unless its text is 200 pixels or longer.
					if( y > lastEnd && y + size.Width < 0 )
					{
						g.DrawString( value, this.Font, brush, y, labelX );
						lastEnd = y + (int)size.Width;
					}
				}
			}
			brush.Dispose();
			g.ResetTransform();
		}
		#endregion

		#region private methods
		/// <summary>
		/// A throwaway 1x1 bitmap supplies a Graphics, so text can be measured outside painting.
		/// </summary>
		Size getTextSize( string s )
		{
			Bitmap bit = new Bitmap( 1,1 );
			Graphics g = Graphics.FromImage( bit );
			Size size = Size.Round( g.MeasureString( s, this.Font ) );
			g.Dispose();
			return size;
		}
		/// <summary>
		/// Centres the X label under the panel and in the strip between the panel bottom and the
		/// control bottom; a null label gives an empty size. Invalidating the union with the old
		/// rectangle also erases the previous text.
		/// </summary>
		void setLabelXRect()
		{
			Rectangle oldLabelXRect = m_labelXrect;
			Size textSize = m_labelX != null ? getTextSize( m_labelX ) : new Size();
			m_labelXrect.X = barsPanel.Location.X + (barsPanel.Size.Width - textSize.Width)/2;
			int y = barsPanel.Location.Y + barsPanel.Size.Height;
			int h = this.Size.Height - y;
			m_labelXrect.Y = y + ( h - textSize.Height ) / 2;
			m_labelXrect.Height = textSize.Height;
			m_labelXrect.Width = textSize.Width;
			Invalidate( Rectangle.Union( m_labelXrect, oldLabelXRect ) );
		}
		void setLabelYRect()
		{
			Rectangle oldLabelYRect = m_labelYrect;
			Size textSize = getTextSize( m_labelY );
			// Width and height are swapped because the text is rotated; X is a quarter of the
			// margin left of the panel: (45 - 13) / 4 = 8.
			m_labelYrect.X = ( barsPanel.Location.X - textSize.Height)/4;
			m_labelYrect.Y = barsPanel.Location.Y + (barsPanel.Size.Height - textSize.Width)/2;
			m_labelYrect.Width = textSize.Height;
			m_labelYrect.Height = textSize.Width;
			Invalidate( Rectangle.Union( m_labelYrect, oldLabelYRect ) );
		}

		#endregion
		#region public methods

        // build the internal selection list from the proffered lists
		public void SetSelectionListCallback( Action<List<int>,List<int>> s )
		{	barsPanel.SetSelectionListCallback( s );	}

        // build the internal selection list from the selection list
        public void SetSelectionListCallback(Action<List<int>> s)
		{ barsPanel.SetSelectionListCallback(s); }

        // update the bars according to the list
		public void SetSelection( List<int> selection, List<int> partialSelection )
		{	barsPanel.SetSelection( selection, partialSelection );	}

        // update the bars according to the regions
		public void SetRegionSelection( IEnumerable<GraphRegion> regionIndex )
		{	barsPanel.SetRegionSelection( regionIndex );	}

        // update the bars according to the list
		public void SetSelection( List<int> selection )
		{	barsPanel.SetSelection( selection );	}

		public void DrawVarianceBarsThreshold( int t )
		{	barsPanel.DrawVarianceBarsThreshold( t );	}

		// if true empty mouse clicks resets selection, if false click is ignored
		public bool EmptyClicksResetSelection
		{	get { return barsPanel.EmptyClicksResetSelection; }
			set { barsPanel.EmptyClicksResetSelection = value; }
		}

		/// <summary>
		/// Called on middle click by OnMouseClick; Dispose clears it with null.
		/// </summary>
		public void SetMiddleClickHandler( VoidCallback mch )
		{	m_middleClickHandler = mch; }

		public void SetSeriesXLabel( string label )
		{
			// Only the height changes, and it is set before setLabelXRect because that method
			// centres the label below the panel's new bottom.
			Size newSize = barsPanel.Size;
			if( label == null )
				newSize.Height = this.Size.Height - 6;
			else
				newSize.Height = this.Size.Height - 6 - barPanelXLabelHeight;
			barsPanel.Size = newSize;
			m_labelX = label;
			setLabelXRect();
			this.Invalidate();
			barsPanel.Invalidate();
		}
		public void SetSeriesYLabel( string label )
		{
			// Only the label area is invalidated; the panel is not repainted.
			m_labelY = label;
			setLabelYRect();
		}
            
		public void DisplayGraphKey( bool bDisplayKey )
		{
			barsPanel.SetDisplayGraphKey( bDisplayKey );
		}


        // set the data values for the series
        public void SetSeriesX(List<GraphDataPoint> series)
		{
			if( series == null || series.Count == 0 )
			{
				barsPanel.SetXSeries( null );
				return;
			}
			// serX holds each bar's start plus one final end position; each bar is dataValue wide
			// with a gap of one: values 3 and 5 give serX = [1, 5, 11].
			float[] serX = new float[series.Count + 1];	// start position
			BarPanel.SelectionState[] selection = new BarPanel.SelectionState[series.Count];	// selection state
			float pos = 1;
			for( int i = 0; i < series.Count; i++ )
			{
				serX[i] = pos;
				pos += series[i].dataValue + 1;	// one empty pixel between bars
				selection[i] = BarPanel.SelectionState.Unselected;
			}
			serX[series.Count] = pos;
			barsPanel.SetXLookups( serX, selection );	// update the xlookup array
			barsPanel.SetXSeries( series );
		}
		// sets y-series to data regardless of what exists already
		public void SetSeriesY( List<GraphDataPoint> series )
		{
			// A null or empty series clears the Y data without repainting the marker strip.
			if( series == null || series.Count == 0 )
			{
				barsPanel.SetYSeries( null );
				return;
			}
			// A single series is wrapped as a list of one so the panel takes one form.
			List<List<GraphDataPoint>> yList = new List<List<GraphDataPoint>>(1);
			yList.Add( series );
			barsPanel.SetYSeries( yList );
			InvalidateYLabelMarkers();
		}

        // Set the y-series to a list of lists
        public void SetSeriesY(List<List<GraphDataPoint>> series)
		{
			if( series == null || series.Count == 0 )
			{
				barsPanel.SetYSeries( null );
				return;
			}
			barsPanel.SetYSeries( series );
			InvalidateYLabelMarkers();
		}
		public void SetZoomY( float zoom, bool bResetX )
		{
			barsPanel.SetZoomY( zoom, bResetX );
			InvalidateYLabelMarkers();
		}
		public void ZoomY( float zoomBy )
		{
			barsPanel.ZoomY( zoomBy );
			InvalidateYLabelMarkers();
		}
		/// <summary>
		/// X zoom leaves the Y marker strip untouched, so no strip repaint follows.
		/// </summary>
		public void ZoomOutX()
		{
			barsPanel.ZoomOutX();
		}
		public void ZoomInX()
		{
			barsPanel.ZoomInX();
		}
		/// <summary>
		/// Repaints the full-height strip holding the Y label, value markers and ticks, ending at
		/// the panel's left edge: 13 + 10 + 5 = 28 pixels wide gives x 17 to 45.
		/// </summary>
		internal void InvalidateYLabelMarkers()
		{
			int width = m_labelYrect.Width + fontSpace + tickLength;
			Invalidate( new Rectangle( barsPanel.Location.X - width, 0, width, this.Size.Height ) );
		}
		public void SetMarkers( List<GraphMarker> markers )
		{
			barsPanel.SetMarkers( markers );
		}

		public void SetBarTypes( List<BarTypeProperties> types )
		{
			barsPanel.SetBarTypes( types );
		}
		public void ClearBarTypes()
		{
			barsPanel.ClearBarTypes();
		}
		public void SetRegions( List<GraphRegion> regions )
		{
			barsPanel.SetRegions( regions );
		}
		public void SetRegionBrushes( List<Brush> regionBrushes )
		{
			barsPanel.SetRegionBrushes( regionBrushes );
		}
		public void SetRegionStringCallback( TooltipRegionCallback callback )
		{
			// The callbacks are stored straight into the panel's fields; Dispose clears the bar
			// callback by passing null.
			barsPanel.m_tooltipRegionCallback = callback;
		}
		public void SetBarStringCallback( TooltipBarCallback callback )
		{
			barsPanel.m_tooltipBarCallback = callback;
		}
		public void SetMarkerStringCallback( TooltipMarkerCallback callback )
		{
			barsPanel.m_tooltipMarkerCallback = callback;
		}
		public void SelectionModeZoom( bool bZoomMode )
		{
			barsPanel.SelectionModeZoom( bZoomMode );
		}

		public void SetClickHandler( VoidCallback clickHandler )
		{
			barsPanel.SetClickHandler( clickHandler );
		}

		#endregion
		#region Private Data
		private const int barPanelGap = 6;
		/// <summary>
		/// Height kept below the panel for the X label, used by SetSeriesXLabel.
		/// </summary>
		private const int barPanelXLabelHeight = 25;
        private string m_labelX = null;
        private string m_labelY = null;
        private Rectangle m_labelXrect = new Rectangle();
        private Rectangle m_labelYrect = new Rectangle();
		/// <summary>
		/// Gap between the tick marks and the value markers.
		/// </summary>
		private int fontSpace = 10;
		#endregion

		#region IBarGraphView
		/// <summary>
		/// The interface members forward to the control's own Visible property and MouseClick
		/// event.
		/// </summary>
		bool IBarGraphView.Visible { get { return this.Visible; } set { this.Visible = value; } }
		event MouseEventHandler IBarGraphView.MouseClick { add { this.MouseClick += value; } remove { this.MouseClick -= value; } }
		#endregion
	}
}
