/*
 * Draws a stacked bar graph of variable-width bars inside a scrollable, zoomable panel, and turns
 * mouse and keyboard input into a per-bar selection. Callers supply cumulative bar start positions
 * and a shared selection-state array (SetXLookups), bar widths (SetXSeries), stacked level values
 * (SetYSeries) and optional bar types, regions and markers. SetScaleX reads m_seriesLookup[Count],
 * so the lookups need to be in place before SetXSeries, and SetResetEvent needs to come before the
 * mouse enters because the handlers call Set on that event. Painting renders into an offscreen
 * bitmap in OnPaintBackground through DrawGraph, and OnPaint copies that bitmap to the screen.
 * Mouse handlers map pixels to bar indices with mouse2index, edit m_seriesSelected during a drag,
 * and report the result through the selection callbacks on mouse up.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace zalreVik
{
	class BarPanel : Panel
	{
		/// <summary>
		/// Pixel height kept below the plot for the key ticks and x labels; the plot itself spans
		/// Size.Height - MarginBottom.
		/// </summary>
		public const int MarginBottom = 40;
		#region Members

		/// <summary>
		/// Scroll settings object created on this panel; SetScrollMinSize configures it, and
		/// m_ScrollPosition.X follows its Value.
		/// </summary>
		public HScrollProperties HorizontalScroll { get { return m_hs; } }
		private HScrollProperties m_hs;
		/// <summary>
		/// Set at mouse down only when Shift or Control is the sole modifier held.
		/// </summary>
		private bool m_bShiftClick = false;
		private bool m_bCtrlClick = false;
		/// <summary>
		/// Bar the arrow keys move from; -1 means none, and SetSelection updates it to the first
		/// index given.
		/// </summary>
		private int m_lastSelectedErg = -1;
		/// <summary>
		/// Pixel margins at the left and right ends of the virtual graph; bar x positions are
		/// offset by yMarginLeft.
		/// </summary>
		const int yMarginLeft = 4;
		const int yMarginRight = 10;
		/// <summary>
		/// Vertical pixels each region nesting depth pushes a region's top edge down.
		/// </summary>
		const int RegionNestGap = 10;
		/// <summary>
		/// In region mode, widens the background strips at both ends by this many data units,
		/// scaled by m_scalex.
		/// </summary>
		public const float xPad = 1.0f;
		/// <summary>
		/// Vertical zoom multiplier; SetZoomY clamps it to 0.001..1000 and resets it to 0.9 for
		/// negative input.
		/// </summary>
		float m_zoomy = 0.9f;
		/// <summary>
		/// m_scalex is pixels per lookup unit horizontally; m_scaley is pixels per data unit
		/// vertically before m_zoomy is applied.
		/// </summary>
		float m_scalex = 1.0f;
		float m_scaley = 1.0f;
		/// <summary>
		/// Bar a drag started on, which ToggleSelection leaves untouched; -1 when no bar is
		/// protected.
		/// </summary>
		int m_preserve = -1;
		internal enum SelectionState
		{
			Unselected, PartialSelected, Selected,
		};
		/// <summary>
		/// Index step between labelled bars; -1 when there is no drawing surface, which makes
		/// DrawGraph draw nothing.
		/// </summary>
		int m_index_interval_between_x_labels = 0;
		double m_yLabelPixelInterval = 0;
		double m_yLabelValueInterval = 0;
		int m_yLabelValueDigits = 0;
		/// <summary>
		/// Last mouse position, reused by toolTipHit; reset on enter so the next move always counts
		/// as new.
		/// </summary>
		Point m_lastMouseLoc = new Point();

		/// <summary>
		/// Panel size at the previous resize, used to scale the virtual graph by the same ratio.
		/// </summary>
		Size m_lastSize;
		List<GraphRegion> m_regions = null;

		/// <summary>
		/// Brushes for regions, picked by region depth modulo the list count.
		/// </summary>
		List<Brush> m_regionBrushes = null;
		/// <summary>
		/// Result of hit-testing a pixel: index is the bar column under it (-1 left of the graph),
		/// bHit tells whether it is on the drawn bar rather than in the gap after it, and level is
		/// the stacked level hit.
		/// </summary>
		private class MouseHitInfo
		{
			public int index;
			public bool bHit;
			public int level;
			public MouseHitInfo()
			{
				index = -1;
				bHit = false;
				level = 0;
			}
		}
		/// <summary>
		/// Hit at the start of the current drag and hit at the latest drag position.
		/// </summary>
		MouseHitInfo m_mouseInfoStart = new MouseHitInfo();
		MouseHitInfo m_mouseInfoLast = new MouseHitInfo();
		/// <summary>
		/// Selection highlight in virtual-graph coordinates; a width of 0 means nothing is drawn.
		/// </summary>
		RectangleF m_selectionRect = new RectangleF();
		/// <summary>
		/// When true, a drag selects a span to zoom into instead of changing the selection.
		/// </summary>
		private bool m_bZoomMode = false;

		Size m_ScrollMinSize;
		/// <summary>
		/// Offset of the visible window into the virtual graph; only X is changed by the scroll
		/// code.
		/// </summary>
		Point m_ScrollPosition;

		/// <summary>
		/// Virtual graph area; its width grows when zooming in horizontally, and SetGraphSize keeps
		/// it no narrower than the panel.
		/// </summary>
		Rectangle m_VGR;
		/// <summary>
		/// Offscreen surface the size of the panel; null when the panel has zero size, which stops
		/// all painting.
		/// </summary>
		Bitmap m_screenSurface;
		/// <summary>
		/// m_mouseDown is true between a mouse down inside the plot and the next mouse up;
		/// m_mouseWheel decides whether wheel events are handled.
		/// </summary>
		private bool m_mouseDown = false;
		private bool m_mouseWheel = false;
		GraphSeries m_xSeries = null;
		List<GraphSeries> m_ySeries = null;
		List<GraphMarker> m_markers = null;

		private List<BarTypeProperties> m_barTypes = null;

		public Brush m_varianceBrush = Brushes.Red;
		public Brush m_markerBrush = Brushes.Orange;
		public Brush m_graphBackBrush = Brushes.Pink;
		public Brush m_selectionBrush = Brushes.SeaGreen;

		/// <summary>
		/// Two brushes per bar type: index 2*type is the plain colour and 2*type+1 a darker shade
		/// used for odd bars, so neighbouring bars alternate.
		/// </summary>
		private List<Brush> m_unselectedBrushes;
		private List<Brush> m_selectedBrushes;
		private List<Brush> m_partialSelectedBrushes;

		/// <summary>
		/// Left edge of each bar in data units, with one extra entry for the end of the last bar;
		/// searched with Array.BinarySearch, so it has to be ascending.
		/// </summary>
		private float[] m_seriesLookup = null;
		/// <summary>
		/// Per-bar selection state, shared by reference with whoever passed it to SetXLookups. The
		/// snapshot is taken at mouse down when empty clicks keep the selection, and is restored if
		/// the click lands on empty space.
		/// </summary>
		private SelectionState[] m_seriesSelected = null;
		private SelectionState[] m_seriesPreviouslySelected = null;
		private IEnumerable<GraphRegion> m_selectedRegion = null;

		private bool m_emptyClicksResetSelection = true;

		private Action<List<int>> m_selectionListCallback = null;
		private Action<List<int>, List<int>> m_partialSelectionListCallback = null;

		private bool m_DrawVarianceBars = false;
		private int m_DrawVarianceBarsThreshold = -1;

		/// <summary>
		/// When false, key ticks under the bars use the foreground colour instead of the bar
		/// colour.
		/// </summary>
		private bool m_dislayGraphKey = true;
		/// <summary>
		/// Signalled on mouse enter, move and wheel; owned and waited on outside this class.
		/// </summary>
		private AutoResetEvent m_toolTipEvent;

		/// <summary>
		/// When set, every mouse down calls it and skips all selection handling.
		/// </summary>
		private VoidCallback m_clickHandler = null;

		internal TooltipRegionCallback m_tooltipRegionCallback;
		internal TooltipBarCallback m_tooltipBarCallback;
		internal TooltipMarkerCallback m_tooltipMarkerCallback;
		#endregion Members

		/// <summary>
		/// The virtual graph starts equal to the client area, and the offscreen surface matches the
		/// initial size until OnSizeChanged replaces it.
		/// </summary>
		public BarPanel()
		{
			m_hs = new HScrollProperties(this);

			m_VGR = ClientRectangle;

			m_lastSize = Size;
			m_screenSurface = new Bitmap(m_lastSize.Width, m_lastSize.Height);
		}

		/// <summary>
		/// Drops every callback reference so the panel no longer calls back into its owner.
		/// </summary>
		public void Dying()
		{
			m_selectionListCallback = null;
			m_partialSelectionListCallback = null;
			m_clickHandler = null;
			m_tooltipRegionCallback = null;
			m_tooltipBarCallback = null;
			m_tooltipMarkerCallback = null;
		}
		#region events

		/// <summary>
		/// Left and Right move a single selection one bar with wraparound: with 5 bars, Left from 0
		/// or -1 gives 4 and Right from 4 gives 0. m_seriesSelected is not changed here; only the
		/// callbacks receive the new index.
		/// </summary>
		protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
		{
			if (m_selectionListCallback == null && m_partialSelectionListCallback == null)
				return;
			if (m_xSeries == null)
				return;
			if (m_xSeries.Count == 0)
				return;
			if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
			{
				if (e.KeyCode == Keys.Left)
				{
					if (m_lastSelectedErg <= 0)
						m_lastSelectedErg = m_xSeries.Count - 1;
					else
						--m_lastSelectedErg;
				}
				else if (e.KeyCode == Keys.Right)
				{
					if (m_lastSelectedErg >= m_xSeries.Count - 1)
						m_lastSelectedErg = 0;
					else
						++m_lastSelectedErg;
				}
				if (m_selectionListCallback != null)
					m_selectionListCallback(new List<int> { m_lastSelectedErg });
				if (m_partialSelectionListCallback != null)
					m_partialSelectionListCallback(new List<int> { m_lastSelectedErg }, new List<int>());
			}
			base.OnPreviewKeyDown(e);
		}
		/// <summary>
		/// Takes focus only when the panel's form is active or is an MDI child, so the wheel and
		/// arrow keys reach this panel.
		/// </summary>
		protected override void OnMouseEnter(EventArgs e)
		{
			var form = FindForm();
			if (Form.ActiveForm == FindForm() || form.IsMdiChild)
			{
				Focus();
				m_mouseWheel = true;
				m_toolTipEvent.Set();
				m_lastMouseLoc = new Point();
			}
			base.OnMouseEnter(e);
		}
		protected override void OnMouseLeave(EventArgs e)
		{
			m_mouseWheel = false;
			base.OnMouseLeave(e);
		}

		/// <summary>
		/// Ignored while dragging. Ctrl+wheel zooms vertically: one notch (delta 120) with 3 scroll
		/// lines gives x = 3, so the zoom is multiplied by 1.03. A plain wheel widens the virtual
		/// graph by delta*lines/120 * width/30, for example 3*900/30 = 90 pixels for a 900-pixel
		/// graph, keeping the point under the cursor in place; negative deltas shrink it.
		/// </summary>
		protected override void OnMouseWheel(MouseEventArgs e)
		{
			if (m_ySeries == null)
				return;
			if (m_mouseWheel)
			{
				m_toolTipEvent.Set();
				if (!m_mouseDown)
				{
					if (Control.ModifierKeys == Keys.Control)
					{
						float x = e.Delta * SystemInformation.MouseWheelScrollLines / 120f;

						SetZoomY(m_zoomy * (1.0f + x / 100), false);

						// The y-label markers are refreshed only when the parent's type is exactly
						// BarGraph.
						if (typeof(BarGraph) == Parent.GetType())
							(Parent as BarGraph).InvalidateYLabelMarkers();
					}
					else
					{
						int newWidth = (int)(e.Delta * SystemInformation.MouseWheelScrollLines / 120f * m_VGR.Size.Width / 30f);
						var newSize = Size.Add(m_VGR.Size, new Size(newWidth, 0));
						SetGraphSize(newSize, true, e.Location);
					}
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Mouse down captures the modifiers, hit-tests the click and starts a drag; selection
		/// edits made here are reported on mouse up.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);

			if (m_clickHandler != null)
			{
				m_clickHandler();
				return;
			}

			if (m_ySeries == null)
				return;
			if (m_xSeries == null)
				return;

			// This is a workaround to make sure we're in proper scroll wheel mode.
			m_mouseWheel = true;

			m_bCtrlClick = Control.ModifierKeys == Keys.Control;
			m_bShiftClick = Control.ModifierKeys == Keys.Shift;
			if (m_bCtrlClick && m_bShiftClick)
				m_bCtrlClick = m_bShiftClick = false;

			// Clicks in the bottom margin (key and labels) do not start a drag.
			m_mouseDown = mouseInGraph(e.Location);

			if (m_mouseDown)
			{
				if (!m_emptyClicksResetSelection)
					m_seriesPreviouslySelected = m_seriesSelected.Clone() as SelectionState[];

				Point p = e.Location;
				// Hit-testing at the plot baseline makes pixY 0, so any point within a bar
				// column's x range counts as a hit on that bar, however short it is.
				p.Y = Size.Height - MarginBottom;
				m_mouseInfoStart = mouse2index(p);
				if (!m_bZoomMode)
				{
					// Shift selects from the previous anchor to the clicked bar, inclusive. An
					// endpoint in a gap refers to the bar left of it, so the start moves up one.
					// For example, anchor bar 2 (hit) and a click in the gap after bar 6 give
					// start 2 and end 7, which adds bars 2 to 6.
					if (m_bShiftClick)
					{
						int start;
						int end;
						if (m_mouseInfoLast.index > m_mouseInfoStart.index)
						{
							start = m_mouseInfoStart.index;
							if (!m_mouseInfoStart.bHit)
								++start;
							end = m_mouseInfoLast.index + 1;
						}
						else
						{
							start = m_mouseInfoLast.index;
							if (!m_mouseInfoLast.bHit)
								++start;
							end = m_mouseInfoStart.index + 1;
						}
						AddToSelection(start, end);
					}
					else if (!m_bCtrlClick)
						InitSelected(m_mouseInfoStart);
				}
				// The click becomes the anchor for the next shift-click and the start of this
				// drag.
				m_mouseInfoLast = m_mouseInfoStart;

				if (m_mouseInfoStart.bHit)
				{
					if (m_bCtrlClick)
					{
						// Ctrl-click flips only the clicked bar, leaving the rest of the selection
						// alone.
						int index = m_mouseInfoStart.index;

						m_seriesSelected[index] = m_seriesSelected[index] == SelectionState.Unselected ? SelectionState.Selected : SelectionState.Unselected;
					}

					m_selectionRect = SelectionRect(m_mouseInfoStart.index, m_mouseInfoStart.bHit, m_mouseInfoLast.index, m_mouseInfoLast.bHit);
					InvalidateSelection(m_selectionRect);
				}
			}
		}

		/// <summary>
		/// Ends a drag: restores the snapshot after an empty click, zooms in zoom mode, and
		/// otherwise reports the selection through the callbacks.
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (m_mouseDown)
			{
				m_mouseDown = false;
				m_mouseInfoLast = mouse2index(e.Location);
				// Down and up in the same gap, with no bar hit, count as an empty click. The
				// snapshot is reapplied through SetSelection, which works here because m_mouseDown
				// is already false.
				if (!m_emptyClicksResetSelection && !m_mouseInfoLast.bHit && !m_mouseInfoStart.bHit && m_mouseInfoLast.index == m_mouseInfoStart.index)
				{	// Empty space clicked
					List<int> completeSelection = new List<int>();
					List<int> partialSelection = new List<int>();
					for (int ii = 0; ii < m_seriesPreviouslySelected.Length; ++ii)
					{
						switch (m_seriesPreviouslySelected[ii])
						{
						case SelectionState.Selected:
							completeSelection.Add(ii);
							break;
						case SelectionState.PartialSelected:
							partialSelection.Add(ii);
							break;
						}
					}
					this.SetSelection(completeSelection, partialSelection);
					return;
				}
				// The keyboard anchor becomes the release bar, clamped to 0..Count-1.
				m_lastSelectedErg = m_mouseInfoLast.index;
				if (m_lastSelectedErg < 0)
					m_lastSelectedErg = 0;
				if (m_lastSelectedErg >= m_xSeries.Count)
					m_lastSelectedErg = m_xSeries.Count - 1;

				Point r = SelectionRange(m_mouseInfoStart.index, m_mouseInfoStart.bHit, m_mouseInfoLast.index, m_mouseInfoLast.bHit);
				m_selectionRect = SelectionRect(r);
				InvalidateSelection(m_selectionRect);

				// Zoom scales the virtual width so the selected span fills the panel: width 1000,
				// span 200 px and panel 800 give 4000. The view is then scrolled so the leftmost
				// bar of the span sits at the left edge.
				if (m_bZoomMode)
				{
					if (m_selectionRect.Width >= 1)
					{
						Size newSize = m_VGR.Size;
						newSize.Width = (int)(newSize.Width / m_selectionRect.Width * Size.Width);
						SetGraphSize(newSize, false, new Point());
						SetScrollMinSize();

						// Hit-test whichever one is the left-most
						MouseHitInfo left;
						if (m_mouseInfoStart.index <= m_mouseInfoLast.index)
							left = m_mouseInfoStart;
						else
							left = m_mouseInfoLast;
						// A left endpoint in a gap refers to the bar before the gap, so the span
						// starts at the next bar.
						if (!left.bHit)
							left.index += 1;
						if (left.index < 0)
							left.index = 0;

						SetScrollPosition(new Point((int)(m_seriesLookup[left.index] * m_scalex + yMarginLeft), m_ScrollPosition.Y));
						Invalidate();
					}
				}
				else if (m_selectionListCallback != null || m_partialSelectionListCallback != null)
				{
					// The single-list callback gets full selections followed by partial ones; the
					// two-list callback gets them separately.
					List<int> completeSelection = new List<int>();
					List<int> partialSelection = new List<int>();

					for (int ii = 0; ii < m_seriesSelected.Length; ++ii)
					{
						if (m_seriesSelected[ii] == SelectionState.Selected)
							completeSelection.Add(ii);
						else if (m_seriesSelected[ii] == SelectionState.PartialSelected)
							partialSelection.Add(ii);
					}
					if (m_selectionListCallback != null)
					{
						m_selectionListCallback(completeSelection.Concat(partialSelection).ToList<int>());
					}
					if (m_partialSelectionListCallback != null)
					{
						m_partialSelectionListCallback(completeSelection, partialSelection);
					}
				}

				// Clears the drag start and hides the selection highlight.
				m_mouseInfoStart = new MouseHitInfo();
				m_selectionRect.Width = 0;
			}
		}

		/// <summary>
		/// Extends or shrinks a drag selection one step at a time and repaints only the bars that
		/// changed.
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			if (e.Location != m_lastMouseLoc)
			{
				m_toolTipEvent.Set();
				m_lastMouseLoc = e.Location;
			}
			if (m_mouseDown)
			{
				MouseHitInfo thisMouse = mouse2index(e.Location);
				// Work is done only when the pointer moves to another bar or between a bar and its
				// gap.
				if (thisMouse.index != m_mouseInfoLast.index || thisMouse.bHit != m_mouseInfoLast.bHit)
				{	// The start can move with the selection window...
					// Decides which end is leftmost: the current point is left of the start if its
					// index is lower, or if it is on the same index but on the bar while the start
					// was in the gap.
					bool normalSelection = false;
					if (thisMouse.index == m_mouseInfoStart.index)
						normalSelection = thisMouse.bHit && !m_mouseInfoStart.bHit;
					else
						normalSelection = thisMouse.index < m_mouseInfoStart.index;
					MouseHitInfo min, max;
					if (normalSelection)
					{
						min = thisMouse;
						max = m_mouseInfoStart;
					}
					else
					{
						min = m_mouseInfoStart;
						max = thisMouse;
					}

					m_selectionRect = SelectionRect(min.index, min.bHit, max.index, max.bHit);

					// Positions are encoded as 2*index when on a bar and 2*index+1 when in the gap
					// after it, giving a single ordered scale. The bars between the previous and
					// new positions are toggled. Example: start on bar 3 (6), last at 6 and now on
					// bar 5 (10) toggles bars 4 and 5 while bar 3 is protected; moving back to bar
					// 4 (8) toggles bar 5 off again.
					int newSelected = thisMouse.index * 2;
					if (!thisMouse.bHit)
						++newSelected;
					m_preserve = -1;
					int startPos = m_mouseInfoStart.index * 2;
					if (!m_mouseInfoStart.bHit)
						++startPos;
					else if (!m_bCtrlClick)
						m_preserve = startPos / 2;
					int endPos = m_mouseInfoLast.index * 2;
					if (!m_mouseInfoLast.bHit)
						++endPos;
					int toggleStart = 0;
					int toggleEnd = 0;
					if (endPos < newSelected)
					{
						int startAdjust = newSelected <= startPos ? 1 : 2;
						toggleStart = (endPos + startAdjust) / 2;
						toggleEnd = (newSelected + startAdjust) / 2 - 1;
					}
					else
					{
						int modAdjust = newSelected < startPos ? 1 : 2;
						toggleStart = (newSelected + modAdjust) / 2;
						toggleEnd = (endPos + modAdjust) / 2 - 1;
					}

					ToggleSelection(toggleStart, toggleEnd);
					// The repaint covers one extra bar on each side for the rounded edges.
					InvalidateSelection(toggleStart - 1, toggleEnd + 1);

					m_mouseInfoLast = thisMouse;
				}
			}
			base.OnMouseMove(e);
		}

		/// <summary>
		/// Returns an index step between x labels, despite the pixel name. It measures how many
		/// labels the width of maxValue fits across the visible pixels (plus 5 pixels of padding),
		/// spreads the visible share of maxValue over them, and rounds up to a power of 10 above 10
		/// or a power of 5 between 6 and 10. For example, 500 bars, 800 visible, 1600 virtual and
		/// 20-px labels give 32 labels and 7, rounded to 25. A result of 0 becomes 1.
		/// </summary>
		private int LabelPixelInterval(float maxValue, int pixelsVisible, int virtualPixels)
		{
			int intervalPixels = 0, padding = 5, numSize = 0;

			if (m_screenSurface != null && m_ySeries != null)
			{
				// Determine how many labels we can use...
				Graphics g = Graphics.FromImage(m_screenSurface);
				SizeF size = g.MeasureString(((int)maxValue).ToString(), this.Font);
				numSize = pixelsVisible / (int)(Math.Ceiling(size.Width) + padding);
				g.Dispose();
				intervalPixels = (int)(maxValue * pixelsVisible / virtualPixels / numSize);
				if (intervalPixels > 2)
				{
					if (intervalPixels > 10)
						intervalPixels = (int)Math.Pow(10, Math.Ceiling(Math.Log10(intervalPixels)));
					else if (intervalPixels > 5)
						intervalPixels = (int)Math.Pow(5, Math.Ceiling(Math.Log(intervalPixels, 5)));
				}
				else if (intervalPixels == 0)
					intervalPixels = 1;
			}

			return intervalPixels;
		}

		/// <summary>
		/// Scales the virtual graph by the same ratio as the panel: panel 800 to 1000 turns virtual
		/// 2000 into 2500, with at least 1 pixel each way. Because m_VGR already holds the new
		/// size, SetGraphSize sees a zoom ratio of 1 and keeps the scroll offset at
		/// m_ScrollPosition.X, clamped to the new range.
		/// </summary>
		protected override void OnSizeChanged(EventArgs e)
		{
			if (Size.Width > 0 && Size.Height > 0)
			{
				float newWidth = m_VGR.Size.Width;
				float newHeight = m_VGR.Size.Height;
				newWidth *= (float)Size.Width / m_lastSize.Width;
				newHeight *= (float)Size.Height / m_lastSize.Height;

				Size graphSize = new Size((int)Math.Round(newWidth), (int)Math.Round(newHeight));
				if (graphSize.Width == 0)
					graphSize.Width = 1;
				if (graphSize.Height == 0)
					graphSize.Height = 1;
				m_VGR.Size = graphSize;
				if (m_screenSurface != null)
					m_screenSurface.Dispose();
				m_screenSurface = new Bitmap(Size.Width, Size.Height);
				m_lastSize = Size;

				if (m_xSeries != null)
				{
					int scrollPos = HorizontalScroll.Value;
					SetGraphSize(m_VGR.Size, true, new Point(scrollPos, 0));
				}
			}
			else
			{
				// A zero-sized panel gets no surface, and both paint handlers then return at once.
				m_screenSurface = null;
			}

			base.OnSizeChanged(e);
		}

		/// <summary>
		/// Only horizontal scrolling is handled. The event moves m_ScrollPosition, and
		/// SetScrollPosition then clamps it and syncs the scrollbar.
		/// </summary>
		protected override void OnScroll(ScrollEventArgs se)
		{
			if (se.ScrollOrientation == ScrollOrientation.HorizontalScroll)
			{
				switch (se.Type)
				{
					case ScrollEventType.ThumbPosition:
					case ScrollEventType.ThumbTrack:
					case ScrollEventType.First:
					case ScrollEventType.Last:
					case ScrollEventType.EndScroll:
						m_ScrollPosition.X = se.NewValue;
						break;
					case ScrollEventType.LargeIncrement:
						m_ScrollPosition.X += HorizontalScroll.LargeChange;
						break;
					case ScrollEventType.LargeDecrement:
						m_ScrollPosition.X -= HorizontalScroll.LargeChange;
						break;
					case ScrollEventType.SmallIncrement:
						m_ScrollPosition.X += HorizontalScroll.SmallChange;
						break;
					case ScrollEventType.SmallDecrement:
						m_ScrollPosition.X -= HorizontalScroll.SmallChange;
						break;
				}
				SetScrollPosition(m_ScrollPosition);

				Invalidate();
			}
			else
				base.OnScroll(se);
		}

		/// <summary>
		/// The graph is drawn here into the offscreen surface, clipped to the damaged area. The
		/// transform shifts by the scroll offset so DrawGraph can work in virtual-graph
		/// coordinates.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			if (m_screenSurface == null)
				return;

			if (m_ySeries == null)
			{
				base.OnPaintBackground(e);
				return;
			}

			Graphics g = Graphics.FromImage(m_screenSurface);
			g.SetClip(e.ClipRectangle);
			g.Transform = new System.Drawing.Drawing2D.Matrix(1, 0, 0, 1, -m_ScrollPosition.X, -m_ScrollPosition.Y);
			DrawGraph(g);
			g.Dispose();
		}

		/// <summary>
		/// Copies the whole offscreen surface to the screen; the drawing itself happens in
		/// OnPaintBackground.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			if (m_screenSurface == null)
			{
				return;
			}
			if (m_ySeries == null)
			{
				base.OnPaint(e);
				return;
			}

			Graphics g = e.Graphics;
			g.DrawImageUnscaledAndClipped(m_screenSurface, ClientRectangle);
		}

		#endregion

		#region public functions
		public void SetResetEvent(AutoResetEvent r)
		{
			m_toolTipEvent = r;
		}
		/// <summary>
		/// The selection array is stored, not copied, and replaced only when none is held or its
		/// length changes, so states survive a lookup refresh of the same length.
		/// </summary>
		public void SetXLookups(float[] seriesLookup, SelectionState[] seriesSelected)
		{
			m_seriesLookup = seriesLookup;
			if(m_seriesSelected == null)
				m_seriesSelected = seriesSelected;
			else if (m_seriesSelected.Length != seriesSelected.Length)
				m_seriesSelected = seriesSelected;
		}
		/// <summary>
		/// Wraps the width list and recomputes the horizontal scale, which indexes m_seriesLookup
		/// at Count.
		/// </summary>
		public void SetXSeries(List<GraphDataPoint> series)
		{
			m_xSeries = new GraphSeries();
			m_xSeries.DataPoints = series;
			SetScaleX();
			DetermineVarianceBarsVisibility();

			Invalidate();
		}

		/// <summary>
		/// All level lists have to be as long as the first. Otherwise, or when the input is empty,
		/// the y data is dropped and only the background is drawn. Level 0 is treated as each bar's
		/// total elsewhere in this class.
		/// </summary>
		public void SetYSeries(List<List<GraphDataPoint>> seriesList)
		{
			if (seriesList == null || seriesList.Count == 0 || seriesList[0].Count == 0)
			{
				m_ySeries = null;
				Invalidate();
				return;
			}
			for (int ii = 1; ii < seriesList.Count; ++ii)
			{
				if (seriesList[ii].Count != seriesList[0].Count)
				{
					m_ySeries = null;
					Invalidate();
					return;
				}
			}
			m_ySeries = new List<GraphSeries>(seriesList.Count);
			foreach (var series in seriesList)
			{
				GraphSeries graphSeries = new GraphSeries();
				graphSeries.DataPoints = series;
				m_ySeries.Add(graphSeries);
			}
			SetScaleY();
			if (m_screenSurface == null)
				m_index_interval_between_x_labels = -1;
			else
				m_index_interval_between_x_labels = LabelPixelInterval(m_ySeries[0].Count, m_screenSurface.Width, m_VGR.Size.Width);
			DetermineVarianceBarsVisibility();

			Invalidate();
		}
		public void SetMarkers(List<GraphMarker> markers)
		{
			m_markers = markers;
		}

		/// <summary>
		/// Builds the brushes for m_barTypes. A null list leaves the current types in place. Each
		/// shade scales the channels to 92%, 95% and 93%, so (200,100,50) becomes (184,95,46). A
		/// partial-selected colour of Color.Empty falls back to the selected colour.
		/// </summary>
		public void SetBarTypes(List<BarTypeProperties> types)
		{
			if (types == null)
				return;

			m_barTypes = types;
			m_unselectedBrushes = new List<Brush>(types.Count);
			m_selectedBrushes = new List<Brush>(types.Count);
			m_partialSelectedBrushes = new List<Brush>(types.Count);
			foreach(var p in types)
			{
				Color c = p.normal;
				m_unselectedBrushes.Add(new SolidBrush(c));
				c = Color.FromArgb(c.A, c.R * 92 / 100, c.G * 95 / 100, c.B * 93 / 100);
				m_unselectedBrushes.Add(new SolidBrush(c));

				c = p.selected;
				m_selectedBrushes.Add(new SolidBrush(c));
				c = Color.FromArgb(c.A, c.R * 92 / 100, c.G * 95 / 100, c.B * 93 / 100);
				m_selectedBrushes.Add(new SolidBrush(c));

				if (p.partialSelected != Color.Empty)
					c = p.partialSelected;
				else
					c = p.selected;
				m_partialSelectedBrushes.Add(new SolidBrush(c));
				c = Color.FromArgb(c.A, c.R * 92 / 100, c.G * 95 / 100, c.B * 93 / 100);
				m_partialSelectedBrushes.Add(new SolidBrush(c));
			}
		}

		/// <summary>
		/// With m_barTypes null, DrawGraph draws each bar as a single black or gray rectangle from
		/// level 0.
		/// </summary>
		public void ClearBarTypes()
		{
			if (m_unselectedBrushes != null)
				m_unselectedBrushes.Clear();
			if (m_selectedBrushes != null)
				m_selectedBrushes.Clear();
			if (m_partialSelectedBrushes != null)
				m_partialSelectedBrushes.Clear();
			m_barTypes = null;
		}

		public void SetRegions(List<GraphRegion> regions)
		{
			m_regions = regions;
		}

		public void SetRegionBrushes(List<Brush> regionBrushes)
		{
			m_regionBrushes = regionBrushes;
		}

		public void SetSelectionListCallback(Action<List<int>, List<int>> s)
		{
			m_partialSelectionListCallback = s;
		}

		public void SetSelectionListCallback(Action<List<int>> s)
		{
			m_selectionListCallback = s;
		}

		// <= 0 means never visible, > {count} means always visible
		public void DrawVarianceBarsThreshold(int t)
		{
			m_DrawVarianceBarsThreshold = t;
		}

		/// <summary>
		/// When false, a click in empty space restores the selection held before the click instead
		/// of clearing it.
		/// </summary>
		public bool EmptyClicksResetSelection
		{
			get { return m_emptyClicksResetSelection; }
			set { m_emptyClicksResetSelection = value; }
		}

		public void SelectionModeZoom(bool bZoomMode)
		{
			m_bZoomMode = bZoomMode;
		}

		public void ZoomY(float zoomBy)
		{
			SetZoomY(m_zoomy * zoomBy, false);
		}

		/// <summary>
		/// Set zoom
		/// </summary>
		/// <param name="zoom">Zoom ratio. Reset to defaults if less than 0.0</param>
		public void SetZoomY(float zoom, bool bResetX)
		{
			if (zoom < 0)
				zoom = .90f;
			else if (zoom < 0.001f)
				zoom = .001f;
			else if (zoom > 1000)
				zoom = 1000f;

			if (zoom == m_zoomy && !bResetX)
				return;

			m_zoomy = zoom;

			if (bResetX)
			{
				if (m_xSeries != null)
				{
					SetScrollPosition(new Point());
					SetGraphSize(Size, false, new Point());
					SetScrollMinSize();
					DetermineVarianceBarsVisibility();
					Invalidate();
				}
			}
			else
			{
				SetScaleY();
				Invalidate();
			}
		}
		/// <summary>
		/// Widens the virtual graph by a tenth around the panel's centre, so 2000 becomes 2200.
		/// </summary>
		public void ZoomInX()
		{
			int width = m_VGR.Size.Width / 10;
			Point p = new Point(Size.Width / 2, 0);
			var newSize = Size.Add(m_VGR.Size, new Size(width, 0));
			SetGraphSize(newSize, true, p);
			DetermineVarianceBarsVisibility();
			Invalidate();
		}

		/// <summary>
		/// Narrows by a tenth around the centre; SetGraphSize stops the width at the panel width.
		/// </summary>
		public void ZoomOutX()
		{
			int width = m_VGR.Size.Width / 10;
			Point p = new Point(Size.Width / 2, 0);
			var newSize = Size.Subtract(m_VGR.Size, new Size(width, 0));
			SetGraphSize(newSize, true, p);
			DetermineVarianceBarsVisibility();
			Invalidate();
		}
		#endregion

		#region Y-axis helpers
		public double IntervalYValue { get { return m_yLabelValueInterval; } }
		public double IntervalYPixels { get { return m_yLabelPixelInterval; } }
		#endregion

		#region Properties
		public void SetDisplayGraphKey(bool bDisplayIt)
		{
			m_dislayGraphKey = bDisplayIt;
			Invalidate();
		}
		#endregion

		#region member functions
		/// <summary>
		/// Fits the total lookup extent into the virtual width minus the margins: width 1000 and
		/// extent 493 give (1000-14)/493 = 2 pixels per unit.
		/// </summary>
		void SetScaleX()
		{
			if (m_xSeries == null || m_xSeries.Count == 0)
			{
				m_scalex = 1.0f;
				return;
			}
			int count = m_xSeries.Count;
			m_scalex = (m_VGR.Size.Width - yMarginLeft - yMarginRight) / m_seriesLookup[count];
			if (m_scalex < 0)
				m_scalex = 0;

			if (m_screenSurface == null)
				m_index_interval_between_x_labels = -1;
			else
				m_index_interval_between_x_labels = LabelPixelInterval(m_xSeries.Count, m_screenSurface.Width, m_VGR.Size.Width);
		}

		#region Y-axis helpers
		int ceil(double x)
		{
			return (int)Math.Ceiling(x);
		}
		int floor(double x)
		{
			return (int)Math.Floor(x);
		}
		/// <summary>
		/// Rounds x to 1, 2, 5 or 10 times a power of ten. With round, it picks the nearest such
		/// value; without it, the smallest one not below x. For example, 37 gives 50 either way,
		/// and 0.0734 gives 0.1. x has to be positive for the logarithm.
		/// </summary>
		double nicenum(double x, bool round)
		{
			int exponent;     /* exponent of x */
			double f;         /* fractional part of x */
			double nf;        /* nice, rounded fraction */
			exponent = floor(Math.Log10(x));
			f = x * Math.Pow(10, (-exponent)); /* between 1 and 10 */
			if (round)
			{
				if (f < 1.5)
					nf = 1;
				else if (f < 3)
					nf = 2;
				else if (f < 7)
					nf = 5;
				else
					nf = 10;
			}
			else if (f <= 1.0)
				nf = 1;
			else if (f <= 2)
				nf = 2;
			else if (f <= 5)
				nf = 5;
			else
				nf = 10;

			return nf * Math.Pow(10, exponent);
		}
		/// <summary>
		/// Picks a y gridline step for roughly numBars lines. With max 437 and 6 lines, the nice
		/// max is 500 and 500/5 = 100 gives step 100 and 0 decimals. With max 0.8 and 5 lines, 1/4
		/// = 0.25 rounds to 0.2 and gives 1 decimal. Fewer than 2 lines is raised to 2 so the
		/// division stays positive.
		/// </summary>
		void computeValueInterval(int numBars, float max, out double I, out int digits)
		{
			if (numBars < 2)
				numBars = 2;
			double nicemax = nicenum(max, false);
			double intervalSize = nicenum(nicemax / (numBars - 1), true);
			int decimals = -floor(Math.Log10(intervalSize));
			if (decimals < 0)
				decimals = 0;
			digits = decimals;
			I = intervalSize;
		}
		#endregion

		/// <summary>
		/// Maps the first level's maximum to the plot height: height 440 and max 200 give 2 px per
		/// unit. The visible maximum is max/zoom (200/0.9 = 222.2). The measured width of its
		/// label, times 1.1, sets the minimum vertical spacing of gridlines. A step of 50 then
		/// gives 50 * 0.9 * 2 = 90 px.
		/// </summary>
		void SetScaleY()
		{
			if (m_ySeries == null || m_ySeries.Count == 0)
			{
				m_scaley = 1.0f;
				return;
			}
			float realMax = m_ySeries[0].Max;
			if (realMax <= 0)
				realMax = 1.0f;  // This keeps with bars seeable if there is no data in the system...
			m_scaley = (m_VGR.Size.Height - MarginBottom) / (realMax);
			if (m_scaley < 0)
				m_scaley = 1.0f;

			float scaledMax = realMax / m_zoomy;
			int maxY;
			if (m_screenSurface == null)
			{
				maxY = 50;
			}
			else
			{
				Graphics g = Graphics.FromImage(m_screenSurface);
				maxY = (int)(1.1f * g.MeasureString(scaledMax.ToString(fmt(scaledMax)), Font).Width);
				g.Dispose();
			}
			int maxGraphs = m_VGR.Size.Height / maxY;
			computeValueInterval(maxGraphs, scaledMax, out m_yLabelValueInterval, out m_yLabelValueDigits);

			m_yLabelPixelInterval = m_yLabelValueInterval * m_zoomy * m_scaley;
		}

		/// <summary>
		/// Label format: 2 significant digits above a million, no decimals above 1, and otherwise 4
		/// significant digits.
		/// </summary>
		internal string fmt(double hi)
		{
			if (hi > 1000000)
				return "G2";
			if (hi > 1)
				return "F0";
			return "G4";
		}

		/// <summary>
		/// Reconfigures the scrollbar only when the virtual size has changed, and resets it to 0.
		/// Maximum is set so that the highest value the user can reach (Maximum - LargeChange + 1)
		/// is virtual width - client width + 1. For example, 4000 and 800 give LargeChange 400,
		/// Maximum 3600 and top value 3201.
		/// </summary>
		void SetScrollMinSize()
		{
			Size minSize = m_VGR.Size;
			bool hScroll = (minSize.Width != Size.Width);
			if (hScroll)
				minSize.Height = ClientSize.Height;
			if (m_ScrollMinSize != minSize)
			{
				m_ScrollMinSize = minSize;
				HorizontalScroll.Value = 0;
				HorizontalScroll.Minimum = 0;
				HorizontalScroll.SmallChange = m_ScrollMinSize.Width / (MarginBottom);
				HorizontalScroll.LargeChange = m_ScrollMinSize.Width / 10;
				HorizontalScroll.Maximum = m_ScrollMinSize.Width - ClientSize.Width + HorizontalScroll.LargeChange;
				HorizontalScroll.Visible = hScroll;
			}
		}

		/// <summary>
		/// Clamps X into the scrollbar's user range and writes it to both the scrollbar and
		/// m_ScrollPosition; Y is passed through unchanged.
		/// </summary>
		void SetScrollPosition(Point pos)
		{
			int newX = pos.X;
			if (newX > HorizontalScroll.Maximum - HorizontalScroll.LargeChange + 1)
				newX = HorizontalScroll.Maximum - HorizontalScroll.LargeChange + 1;
			else if (newX < HorizontalScroll.Minimum)
				newX = HorizontalScroll.Minimum;
			HorizontalScroll.Value = m_ScrollPosition.X = newX;
		}

		/// <summary>
		/// Set the size, and scroll position, so that point p stays in the same relative position on screen
		/// </summary>
		/// <param name="newSize">New Size</param>
		/// <param name="p">Point to stay in the same location.</param>
		void SetGraphSize(Size newSize, bool bUsePoint, Point p)
		{
			if (m_xSeries == null)
				return;
			if (m_xSeries.Count == 0)
				return;
			if (newSize.Width <= 0 || newSize.Height <= 0)
				return;

			if (newSize.Width <= Size.Width)
				newSize.Width = Size.Width;

			float zoomRatio = 1;
			if (m_VGR.Width != 0)
				zoomRatio = (float)newSize.Width / (float)m_VGR.Width;

			if (newSize.Width / m_xSeries.Count > 3 * m_screenSurface.Width && zoomRatio > 1)
				return;

			m_VGR.Size = newSize;
			SetScaleX();
			SetScaleY();

			if (bUsePoint)
			{
				int newSX = (int)(zoomRatio * (p.X + m_ScrollPosition.X)) - p.X;
				if (newSX < 0)
					newSX = 0;
				else if (newSX + Size.Width > newSize.Width)
					newSX = newSize.Width - Size.Width;

				SetScrollMinSize();
				SetScrollPosition(new Point(newSX, m_ScrollPosition.Y));
			}
			DetermineVarianceBarsVisibility();
		}

		/// <summary>
		/// Counts the bars between the panel's left and right edges and shows variance bars only
		/// when that span is below the threshold, so a threshold of 0 or less never shows them. The
		/// visible bars are repainted only when the setting flips.
		/// </summary>
		void DetermineVarianceBarsVisibility()
		{
			var pStart = mouse2index(new Point());
			int start = pStart.index;
			var pEnd = mouse2index(new Point(Size));
			int end = pEnd.index;

			bool bOldDrawVarianceBars = m_DrawVarianceBars;
			m_DrawVarianceBars = end - start < m_DrawVarianceBarsThreshold;
			if (m_DrawVarianceBars != bOldDrawVarianceBars)
				InvalidateSelection(start, end);
		}

		/// <summary>
		/// Orders the two endpoints and returns the first (X) and last (Y) selected bar. A left
		/// endpoint in a gap starts at the next bar, and both endpoints in the same gap give X =
		/// -1. For example, the gap after bar 2 and a hit on bar 5 give 3..5.
		/// </summary>
		Point SelectionRange(int startIndex, bool startHit, int endIndex, bool endHit)
		{
			Point range = new Point();
			int start, end;
			bool startType;
			if (endIndex < startIndex)
			{
				start = endIndex;
				end = startIndex;
				startType = endHit;
			}
			else
			{
				start = startIndex;
				end = endIndex;
				startType = startHit;
			}
			if (startType)
				// 0 & startat==-1 is mouse went to the left edge
				range.X = (start < 0) ? 0 : start;
			else if (start == end)		// Container is white/background
				range.X = -1;
			else
				range.X = start + 1;

			range.Y = end;

			return range;
		}

		/// <summary>
		/// Returns a rectangle defining the selected region.
		/// </summary>
		/// <param name="p">First (X) and last (Y) selected index; X less than 0 means nothing is selected.</param>
		RectangleF SelectionRect(Point p)
		{
			float left = 0;
			float width = 0;
			if (p.X >= 0)
			{
				left = m_seriesLookup[p.X] * m_scalex;
				float right = (m_seriesLookup[p.Y] + m_xSeries.GetDataPoint(p.Y).dataValue) * m_scalex;
				width = (float)Math.Ceiling(right - left);
				// The left edge is rounded to a pixel and the width rounded up, so partly covered
				// pixels are included.
				left = (float)Math.Round(left + yMarginLeft);
			}
			return new RectangleF(left, 0, width, Size.Height - MarginBottom);
		}
		RectangleF SelectionRect(int startIndex, bool startHit, int endIndex, bool endHit)
		{
			Point range = SelectionRange(startIndex, startHit, endIndex, endHit);

			return SelectionRect(range);
		}

		/// <summary>
		/// Converts virtual coordinates to client pixels; the extra pixel covers rounding at the
		/// right edge.
		/// </summary>
		void InvalidateSelection(RectangleF rectF)
		{
			Rectangle invalidateRect = Rectangle.Round(rectF);
			invalidateRect.X -= m_ScrollPosition.X;
			invalidateRect.Width += 1;
			Invalidate(invalidateRect);
		}
		/// <summary>
		/// Clamps the index range to the data and repaints nothing when it is empty.
		/// </summary>
		void InvalidateSelection(int start, int end)
		{
			if (m_xSeries == null)
				return;
			if (end >= m_xSeries.Count)
				end = m_xSeries.Count - 1;
			if (start < 0)
				start = 0;
			if (end >= start)
				InvalidateSelection(SelectionRect(new Point(start, end)));
		}

		/// <summary>
		/// Leaves only the hit bar selected; a MouseHitInfo with bHit false clears everything. The
		/// first and last changed index are tracked so only that span is repainted.
		/// </summary>
		void InitSelected(MouseHitInfo initialSelection)
		{
			if (m_xSeries == null)
				return;

			int topBarInvalidate = m_xSeries.Count;
			int bottomBarInvalidate = 0;

			for (int ii = 0; ii < m_xSeries.Count; ++ii)
			{
				if (initialSelection.bHit && initialSelection.index == ii)
				{
					if (m_seriesSelected[ii] != SelectionState.Selected)
					{
						m_seriesSelected[ii] = SelectionState.Selected;
						if (m_xSeries.Count == topBarInvalidate)
							topBarInvalidate = ii;
						bottomBarInvalidate = ii;
					}
				}
				else if (m_seriesSelected[ii] != SelectionState.Unselected)
				{
					m_seriesSelected[ii] = SelectionState.Unselected;
					if (m_xSeries.Count == topBarInvalidate)
						topBarInvalidate = ii;
					bottomBarInvalidate = ii;
				}
			}
			if (m_xSeries.Count != topBarInvalidate)
				InvalidateSelection(topBarInvalidate, bottomBarInvalidate);
		}

		/// <summary>
		/// Draws in virtual coordinates, each layer over the earlier ones: background or regions,
		/// selection highlight, markers, stacked bars, variance bars, key ticks, x labels, and y
		/// gridlines.
		/// </summary>
		private void DrawGraph(Graphics g)
		{
			if (m_index_interval_between_x_labels < 0)
			{
				return;
			}
			if (m_ySeries == null)
			{
				g.FillRectangle(m_graphBackBrush, ClientRectangle);
				return;
			}

			RectangleF r;
			float xStart, xWidth, dataMax; 
			float barPadding = 2.0f;

			// Global y scaling factor
			float yscale = m_scaley * m_zoomy;

			Brush brush;
			Rectangle clipRect = Rectangle.Round(g.ClipBounds);
			// The clip rectangle is in virtual coordinates, so the scroll offset is subtracted
			// before hit-testing. One extra bar on each side is drawn so partly visible bars are
			// complete.
			Point p = Point.Subtract(clipRect.Location, (Size)m_ScrollPosition);
			p.Y = MarginBottom;

			MouseHitInfo hit;
			hit = mouse2index(p);
			int startIndex = hit.index - 1;
			p.X += clipRect.Width;
			hit = mouse2index(p);
			int endIndex = hit.index + 1;
			if (startIndex < 0)
				startIndex = 0;
			if (m_regions == null)
			{
				Rectangle backRect = ClientRectangle;
				backRect.Offset(m_ScrollPosition);
				g.FillRectangle(m_graphBackBrush, backRect);
			}
			else
			{
				// In region mode, only the bottom margin and the two end strips get the background
				// brush; regions fill the rest.
				g.FillRectangle(m_graphBackBrush, new Rectangle(m_ScrollPosition.X, Size.Height - MarginBottom, m_screenSurface.Width, MarginBottom));
				int xPadAdj = (int)(xPad * m_scalex);

				g.FillRectangle(m_graphBackBrush, new Rectangle(0, 0, (int)(yMarginLeft + 1) + xPadAdj, Size.Height));
				g.FillRectangle(m_graphBackBrush, new Rectangle(m_VGR.Width - (int)yMarginRight - xPadAdj, 0, (int)yMarginRight + xPadAdj, Size.Height));
				foreach (var region in m_regions)
				{
					// A region runs from a quarter unit before its first bar to three quarters of
					// a unit before the bar after its last. Both edges are then rounded inward to
					// whole pixels.
					xStart = m_seriesLookup[region.m_firstErgIndex] - 0.25f;
					xStart *= m_scalex;
					xWidth = (m_seriesLookup[region.m_lastErgIndex + 1] - 0.75f) * m_scalex - xStart;
					xStart += yMarginLeft;

					// Deeper regions start RegionNestGap pixels lower per level, so nested regions
					// show inside their parents.
					float yheight = region.m_depth * RegionNestGap;
					dataMax = Size.Height - MarginBottom - yheight;

					xWidth = (float)Math.Floor(xStart + xWidth);
					xStart = (float)Math.Ceiling(xStart);
					xWidth -= xStart;
					r = new RectangleF(xStart, yheight, xWidth, dataMax);
					g.FillRectangle(m_regionBrushes[region.m_depth % m_regionBrushes.Count], r);

					// Selected regions get a vertical highlight gradient plus lines on the left,
					// top and right edges.
					if (m_selectedRegion != null && m_selectedRegion.Contains(region) && r.Width != 0)
					{
						Color c1 = Color.FromArgb(170, SystemColors.Highlight);
						Color c2 = Color.FromArgb(0, SystemColors.Highlight);
						using (LinearGradientBrush mixBrush = new LinearGradientBrush(r, c1, c2, LinearGradientMode.Vertical))
						{
							g.FillRectangle(mixBrush, r);
						}
						using (Pen pen = new Pen(SystemColors.Highlight, 2))
						{
							g.DrawLine(pen, r.Left, r.Bottom, r.Left, r.Top);
							g.DrawLine(pen, r.Left - 1, r.Top, r.Right + 1, r.Top);
							g.DrawLine(pen, r.Right, r.Top, r.Right, r.Bottom);
						}
					}
				}
			}

			// Draw selection
			if (0 != m_selectionRect.Width)
				g.FillRectangle(m_selectionBrush, m_selectionRect);

			if (m_markers != null)
			{
				foreach (var marker in m_markers)
				{
					// Display if the range spans this marker...
					if (marker.indexBefore >= startIndex - 1 && marker.indexBefore < endIndex)
					{
						int markerIndex = marker.indexBefore + 1;
						if (markerIndex < 0)
							markerIndex = 0;
						else if (markerIndex > m_xSeries.Count)
							markerIndex = m_xSeries.Count;

						xStart = m_seriesLookup[markerIndex] - 1.0f + 1.0f / 3f;	// So that when we total the section sizes, we don't do half
						xStart = yMarginLeft + xStart * m_scalex;
						xWidth = 1.0f / 3f * m_scalex;
						r = new RectangleF(xStart, 0, xWidth, Size.Height - MarginBottom);
						g.FillRectangle(m_markerBrush, r);
					}
				}
			}

			GraphDataPoint segObj = new GraphDataPoint();
			List<GraphDataPoint> segBarObj = new List<GraphDataPoint>(m_ySeries.Count);
			for (int ii = 0; ii < m_ySeries.Count; ++ii)
				segBarObj.Add(new GraphDataPoint());

			Brush keyBrush = new SolidBrush(ForeColor);
			// Right edge of the last key tick drawn; a tick that would start at or before it is
			// skipped so ticks never overlap.
			int keyMinVisible = 0;

			for (int index = startIndex; index < endIndex; ++index)
			{
				int bottomY = Size.Height - MarginBottom;
				segObj = m_xSeries.GetDataPoint(index);

				xStart = yMarginLeft + m_seriesLookup[index] * m_scalex;
				xWidth = segObj.dataValue * m_scalex;
				float variationBarX = xStart + (xWidth - barPadding) * 0.5f;

				// Level 0 holds the bar's total, and levels 1 and up are parts stacked above a
				// remainder; only positive parts are summed.
				float allLevelsButBottom = 0;
				for (int ii = 0; ii < m_ySeries.Count; ++ii)
				{
					var dataPoint = m_ySeries[ii].GetDataPoint(index);
					segBarObj[ii] = dataPoint;
					if (ii > 0)
					{
						if (dataPoint.dataValue > 0)
							allLevelsButBottom += dataPoint.dataValue;
					}
				}

				var barStart = segBarObj[0];
				xStart = (float)Math.Round(xStart);
				xWidth = (float)Math.Ceiling(xWidth);
				brush = null;
				if (m_barTypes == null)
				{
					dataMax = barStart.dataValue * yscale;
					r = new RectangleF(xStart, bottomY - dataMax, xWidth, dataMax);
					brush = (m_seriesSelected[index] != SelectionState.Unselected) ? Brushes.Gray : Brushes.Black;
					FillRectangleClipped(g, brush, r, bottomY);
				}
				else
				{
					float prevBarValue;
					// The stack top is the larger of the total and the sum of parts. Levels are
					// drawn from the top down, and level 0 draws the remainder. For example, total
					// 10 with parts 3 and 4, yscale 2 and baseline 400: level 2 fills 380-388,
					// level 1 388-394, and level 0 394-400.
					if (allLevelsButBottom > barStart.dataValue)
						prevBarValue = bottomY - allLevelsButBottom * yscale;
					else
						prevBarValue = bottomY - barStart.dataValue * yscale;

					for (int ii = m_ySeries.Count - 1; ii >= 0; --ii)
					{
						var dataPoint = segBarObj[ii];
						var dataValue = dataPoint.dataValue;
						if (dataValue < 0.0f)
							dataValue = 0.0f;
						if (ii == 0)
							dataMax = (dataValue - allLevelsButBottom) * yscale;
						else
							dataMax = dataValue * yscale;

						if (dataMax < 0)
							dataMax = 0;
						r = new RectangleF(xStart, prevBarValue, xWidth, dataMax);

						if (dataPoint.type >= 0 && dataPoint.type < m_barTypes.Count)
						{
							// The type picks the brush pair, and the bar's index parity picks the
							// plain or darker shade.
							int stride = dataPoint.type * 2 + (index & 0x1);
							if (m_seriesSelected[index] == SelectionState.Unselected)
								brush = m_unselectedBrushes[stride];
							else if (m_seriesSelected[index] == SelectionState.PartialSelected)
								brush = m_partialSelectedBrushes[stride];
							else
								brush = m_selectedBrushes[stride];
						}
						else
							brush = (m_seriesSelected[index] != SelectionState.Unselected) ? Brushes.LightGray : Brushes.Pink;

						FillRectangleClipped(g, brush, r, bottomY);
						prevBarValue += dataMax;
					}
				}

				// The whisker runs from the total's dataMin to dataMax. When dataMax is above the
				// panel top, it is clipped to 0 and the top cap is omitted.
				if (m_DrawVarianceBars)
				{
					var highVariance = barStart.dataMax * yscale;
					var lowVariance = barStart.dataMin * yscale;
					var highY = bottomY - highVariance;
					var lowY = bottomY - lowVariance;
					var variationHeight = lowY - highY;

					bool bTooHigh = false;
					if (highY < 0)
					{
						bTooHigh = true;
						highY = 0;
						variationHeight = lowY;
					}

					g.FillRectangle(m_varianceBrush, variationBarX, highY, barPadding, variationHeight);		// middle
					g.FillRectangle(m_varianceBrush, xStart, lowY, xWidth, barPadding);	// bottom
					if (!bTooHigh)
						g.FillRectangle(m_varianceBrush, xStart, highY, xWidth, barPadding);	// top
				}

				// A 10-pixel key tick under each bar uses the brush of the last level drawn, or
				// the foreground colour when the key is off or no brush was chosen.
				if (variationBarX > keyMinVisible)
				{
					if (!m_dislayGraphKey || brush == null)
						brush = keyBrush;
					r = new RectangleF(variationBarX, Size.Height - MarginBottom, barPadding, 10);
					g.FillRectangle(brush, r);
					keyMinVisible = (int)(variationBarX + barPadding + 1);
				}
			}

			// Draw the segment names on the x-axis... keep track of the furthest right an x-axis label extends to,
			// so we don't clobber a label position
			keyMinVisible = 0;
			// Labels are bar indices centred under the bar, every
			// m_index_interval_between_x_labels bars; a label that would overlap the previous one
			// is skipped.
			for (int ii = 0; ii < m_ySeries[0].Count; ii += m_index_interval_between_x_labels)
			{
				string s = ii.ToString();
				SizeF strSize = g.MeasureString(s, Font);
				segObj = m_xSeries.GetDataPoint(ii);

				xStart = yMarginLeft + m_seriesLookup[ii] * m_scalex;
				xWidth = segObj.dataValue * m_scalex;
				float variationBarX = xStart + (xWidth - barPadding) * 0.5f;

				float labelStart = variationBarX + (barPadding - strSize.Width) / 2;
				float labelY = Size.Height - 30;
				if (labelStart > keyMinVisible)
				{
					g.DrawString(s, Font, keyBrush, labelStart, labelY);
					keyMinVisible = (int)(labelStart + strSize.Width);
				}
			}

			// Mark Y axis values
			RectangleF hLine = clipRect;
			hLine.Height = 1;
			if (m_yLabelPixelInterval > 0)
			{
				for (double ypos = 0; ypos < Size.Height - MarginBottom; ypos += m_yLabelPixelInterval)
				{
					hLine.Y = (Size.Height - MarginBottom - (int)Math.Round(ypos));
					g.FillRectangle(keyBrush, hLine);
				}
			}
			keyBrush.Dispose();
		}

		/// <summary>
		/// A rectangle reaching above the panel is redrawn from 0 down to barBottom. Lower levels
		/// are drawn afterwards and paint over their own parts.
		/// </summary>
		void FillRectangleClipped(Graphics g, Brush brush, RectangleF rect, float barBottom)
		{
			if (rect.Y < 0)
			{
				rect.Y = 0;
				rect.Height = barBottom;
			}
			g.FillRectangle(brush, rect);
		}

		/// <summary>
		/// True when the point lies above the bottom margin, that is, inside the plot.
		/// </summary>
		bool mouseInGraph(Point pixel)
		{
			int y = Size.Height - pixel.Y - MarginBottom;

			return y >= 0;
		}

		/// <summary>
		/// Converts the pixel to data units and binary-searches the bar starts; a miss is turned
		/// into the bar that starts before the point. For example, starts [0,5,12,20], scale 2 and
		/// xPos 15 give 7.5 and bar 1, which is a hit if 15 ≤ 2*(5 + width of bar 1). A point
		/// beyond the virtual width gives the last bar with no hit.
		/// </summary>
		MouseHitInfo mouse2index(Point pixel)
		{
			MouseHitInfo ret = new MouseHitInfo();
			ret.bHit = false;
			ret.index = 0;
			ret.level = 0;
			if (m_xSeries == null || m_ySeries == null)
				return ret;

			int pixX = pixel.X;
			int pixY = Size.Height - pixel.Y - MarginBottom;
			int xPos = pixX - (int)yMarginLeft + m_ScrollPosition.X;
			if (xPos < 0)
			{	// Scrolling off to the right of 0, there is still data in the 0 position...
				ret.index = -1;
				return ret;
			}
			else if (xPos <= m_VGR.Width)
			{
				ret.index = Array.BinarySearch(m_seriesLookup, xPos / m_scalex);
				if (ret.index < 0)
					ret.index = ~ret.index - 1;

				if (ret.index >= m_xSeries.Count)
					ret.index = m_xSeries.Count - 1;
				else if (ret.index >= 0 && xPos <= m_scalex * (m_seriesLookup[ret.index] + m_xSeries.GetDataPoint(ret.index).dataValue))
				{
					ret.bHit = true;
				}

				// Below the plot baseline nothing counts as a hit.
				if (ret.bHit && pixY < 0)
					ret.bHit = false;
				if (ret.bHit)
				{
					float lastBorder = 0.0f;
					float upperTotal = 0.0f;
					// The bottom-most data value is the segment total, so its drawn part is the
					// total minus the other pieces of data.
					for (int ii = 1; ii < m_ySeries.Count; ++ii)
					{
						if (ret.index >= m_ySeries[ii].Count)
						{
							ret.bHit = false;
							return ret;
						}
						var upperValue = m_ySeries[ii].GetDataPoint(ret.index).dataValue;
						if (upperValue > 0f)
							upperTotal += upperValue;
					}
					// Measured from the baseline, the stack is the bottom remainder, then levels
					// 1 upward, matching the drawn order.
					var bottomValue = m_ySeries[0].GetDataPoint(ret.index).dataValue;
					if (bottomValue < 0f)
						bottomValue = 0f;
					if (bottomValue > upperTotal)
						lastBorder = (bottomValue - upperTotal) * m_scaley * m_zoomy;
					ret.bHit = pixY <= lastBorder;
					for (int ii = 1; ii < m_ySeries.Count && !ret.bHit; ++ii)
					{
						var dataValue = m_ySeries[ii].GetDataPoint(ret.index).dataValue;
						if (dataValue < 0f)
							dataValue = 0f;
						lastBorder += dataValue * m_scaley * m_zoomy;
						ret.bHit = pixY <= lastBorder;
						if (ret.bHit)
							ret.level = ii;
					}
				}

				return ret;
			}
			ret.index = m_xSeries.Count - 1;
			return ret;
		}

		/// <summary>
		/// Returns the first marker whose one-third-unit strip covers the pointer's x, using the
		/// same placement as DrawGraph; otherwise bHit is false and 0 is returned.
		/// </summary>
		int mouse2markerindex(Point pixel, out bool bHit)
		{
			int xPos = pixel.X - (int)yMarginLeft + m_ScrollPosition.X;
			if (m_markers != null && xPos >= 0 && xPos <= m_VGR.Width)
			{
				for (int ii = 0; ii < m_markers.Count; ++ii)
				{
					int markerIndex = m_markers[ii].indexBefore + 1;
					if (markerIndex < 0)
						markerIndex = 0;
					else if (markerIndex > m_xSeries.Count)
						markerIndex = m_xSeries.Count;

					float xStart = m_seriesLookup[markerIndex] - 1.0f + 1.0f / 3f;	// So that when we total the section sizes, we don't do half
					xStart *= m_scalex;
					float xWidth = 1.0f / 3f * m_scalex;
					if (xPos >= xStart && xPos <= xStart + xWidth)
					{
						bHit = true;
						return ii;
					}
				}
			}

			bHit = false;
			return 0;
		}

		/// <summary>
		/// Searches from the last region back, so regions drawn later, on top, win. Here the second
		/// value is the right edge rather than a width, and the pointer has to be below the
		/// region's depth offset.
		/// </summary>
		int mouse2regionindex(Point pixel, out bool bHit)
		{
			int xPos = pixel.X - (int)yMarginLeft + m_ScrollPosition.X;
			int yPos = pixel.Y;
			if (m_regions != null && xPos >= 0 && xPos <= m_VGR.Width)
			{
				for (int ii = m_regions.Count - 1; ii >= 0; --ii)
				{
					float xStart = m_seriesLookup[m_regions[ii].m_firstErgIndex] - 0.25f;
					float width = m_seriesLookup[m_regions[ii].m_lastErgIndex + 1] - 0.75f;
					xStart *= m_scalex;
					width *= m_scalex;
					if (xPos >= xStart && xPos <= width && yPos > m_regions[ii].m_depth * RegionNestGap)
					{
						bHit = true;
						return ii;
					}
				}
			}

			bHit = false;
			return 0;
		}

		/// <summary>
		/// Builds tooltip text for m_lastMouseLoc while not dragging, trying bars first, then
		/// markers, then regions. For bars, values[0] is the total minus the upper parts (0 if they
		/// exceed it), matching the drawn remainder. Installed callbacks replace the default text.
		/// </summary>
		public bool toolTipHit(Point m, ref string s)
		{
			bool bHit = false;
			if (m_seriesLookup != null && !m_mouseDown)
			{
				MouseHitInfo hit = mouse2index(m_lastMouseLoc);
				if (hit.bHit)
				{
					GraphDataPoint dataPoint = m_ySeries[0].GetDataPoint(hit.index);
					float[] values = new float[m_ySeries.Count];
					int[] types = new int[m_ySeries.Count];
					float total = 0f;
					for (int ii = 1; ii < m_ySeries.Count; ++ii)
					{
						var p = m_ySeries[ii].GetDataPoint(hit.index);
						total += values[ii] = p.dataValue;
						types[ii] = p.type;
					}
					if (total < dataPoint.dataValue)
						values[0] = dataPoint.dataValue - total;
					else
						values[0] = 0;
					types[0] = dataPoint.type;
					if (m_tooltipBarCallback == null)
					{
						string type = "unknown";
						if (m_barTypes != null && dataPoint.type >= 0 && dataPoint.type < m_barTypes.Count)
							type = m_barTypes[dataPoint.type].name;
						s = string.Format("tooltip index: {0}, type: {5}, level: {6}" + Environment.NewLine + "value: {1}, min: {2}, max: {3}, width: {4}",
							hit.index, dataPoint.dataValue, dataPoint.dataMin, dataPoint.dataMax,
							m_xSeries.GetDataPoint(hit.index).dataValue, type, hit.level);
					}
					else
					{
						float segTotal = 0;
						if (m_xSeries != null)
						{
							GraphDataPoint p = m_xSeries.GetDataPoint(hit.index);
							segTotal = p.dataValue;
						}
						s = m_tooltipBarCallback(hit.index, dataPoint.dataValue, hit.level, values, types, segTotal);
					}
					return hit.bHit;
				}

				int index = mouse2markerindex(m_lastMouseLoc, out bHit);
				if (bHit)
				{
					if (m_tooltipMarkerCallback == null)
						s = string.Format("tooltip marker index: {0}, type: {1}", index, m_markers[index].markertext);
					else
						s = m_tooltipMarkerCallback(index);
					return bHit;
				}
				index = mouse2regionindex(m_lastMouseLoc, out bHit);
				if (bHit)
				{
					if (m_tooltipRegionCallback == null)
						s = string.Format("tooltip region index: {0}, type: {1}", index, m_regions[index].Name);
					else
						s = m_tooltipRegionCallback(index);
					return bHit;
				}

				s = string.Format("tooltip index: {0} - miss", index);
			}
			return bHit;
		}

		/// <summary>
		/// Applies to an inclusive index range, clamped to the array. A shift drag only adds bars;
		/// otherwise each bar is flipped except the protected start bar. In zoom mode nothing
		/// changes.
		/// </summary>
		void ToggleSelection(int start, int end)
		{
			if (m_seriesSelected == null)
				return;
			if (m_bZoomMode)
				return;
			if(start < 0)
				start = 0;
			if (end >= m_seriesSelected.Length)
				end = m_seriesSelected.Length - 1;
			for (int ii = start; ii <= end; ++ii)
			{
				if (m_bShiftClick)
					m_seriesSelected[ii] = SelectionState.Selected;
				else if (ii != m_preserve)
					m_seriesSelected[ii] = (m_seriesSelected[ii] == SelectionState.Unselected) ? SelectionState.Selected : SelectionState.Unselected;
			}
		}

		/// <summary>
		/// The end index is exclusive; the whole panel is repainted.
		/// </summary>
		void AddToSelection(int start, int end)
		{
			if (m_seriesSelected == null)
				return;
			if (start < 0)
				start = 0;
			if (end >= m_seriesSelected.Length)
				end = m_seriesSelected.Length;
			for (int ii = start; ii < end; ++ii)
				m_seriesSelected[ii] = SelectionState.Selected;
			Invalidate();
		}

		/// <summary>
		/// Ignored while a drag is in progress. Clears everything, then applies full and then
		/// partial selections, so an index in both lists ends up partial, and out-of-range indices
		/// are skipped. The first full index becomes the keyboard anchor; a null list resets it to
		/// -1, and an empty list leaves it unchanged.
		/// </summary>
		public void SetSelection(List<int> newSelection, List<int> partialSelection)
		{
			if (m_seriesSelected == null)
				return;
			if (m_mouseDown)
				return;

			InitSelected(new MouseHitInfo());

			if (newSelection != null)
			{
				foreach (var selectedItem in newSelection)
				{
					if (selectedItem >= 0 && selectedItem < m_seriesSelected.Length)
					{
						m_seriesSelected[selectedItem] = SelectionState.Selected;
					}
				}
				if (newSelection.Count > 0)
					m_lastSelectedErg = newSelection[0];
			}
			else
			{
				m_lastSelectedErg = -1;
			}
			if (partialSelection != null)
			{
				foreach (var selectedItem in partialSelection)
				{
					if (selectedItem >= 0 && selectedItem < m_seriesSelected.Length)
					{
						m_seriesSelected[selectedItem] = SelectionState.PartialSelected;
					}
				}
			}
			Invalidate();
		}
		/// <summary>
		/// Same as the two-list overload, without partial selections.
		/// </summary>
		public void SetSelection(List<int> newSelection)
		{
			if (m_seriesSelected == null)
				return;
			if (m_mouseDown)
				return;

			InitSelected(new MouseHitInfo());

			if (newSelection != null)
			{
				foreach (var selectedItem in newSelection)
				{
					if (selectedItem >= 0 && selectedItem < m_seriesSelected.Length)
					{
						m_seriesSelected[selectedItem] = SelectionState.Selected;
					}
				}
				if (newSelection.Count > 0)
					m_lastSelectedErg = newSelection[0];
			}
			else
			{
				m_lastSelectedErg = -1;
			}
			Invalidate();
		}

		/// <summary>
		/// The collection is kept as given; DrawGraph highlights any region it contains.
		/// </summary>
		public void SetRegionSelection(IEnumerable<GraphRegion> newSelection)
		{
			m_selectedRegion = newSelection;
			Invalidate();
		}

		#endregion

		#region callbacks
		public void SetClickHandler(VoidCallback clickHandler)
		{
			m_clickHandler = clickHandler;
		}
		#endregion
	}
}
