using System;
using System.Collections.Generic;
using System.Windows.Forms;     //for Cursor
using System.Drawing;

//Interface to painting the main display of data.
namespace zalreVik
{
    public interface IBarGraphView : IDisposable
	{
		Color VarianceColor { get; set; }   //Color of the line if it is behind
		Color GraphBackColor {get; set; }
		Color SelectionColor {get; set; }
        Color MarkerColor{ get; set; }

        // Pass through from mainView to interface behind the graphical view.
        bool Visible { get; set; }
        /// <summary>
        /// Callers on other threads check this and marshal through Invoke or BeginInvoke before
        /// touching the view.
        /// </summary>
        bool InvokeRequired { get; }
        object Invoke(Delegate d, params object[] p);
        IAsyncResult BeginInvoke(Delegate d, params object[] p);
        Cursor Cursor{ get; set; }     //WaitCursor for updates.

        /////////////////////////////////////////////////////////////
        // Hook to set piece of user selected data
        /////////////////////////////////////////////////////////////
        void SetSelectionListCallback(Action<List<int>> s);
        /// <summary>
        /// The two-list overload matches SetSelection with a partial selection list, where bars can
        /// use the partialSelected color.
        /// </summary>
        void SetSelectionListCallback(Action<List<int>, List<int>> s);

        /////////////////////////////////////////////////////////////
        // Update selection made elsewhere in the application.
		/////////////////////////////////////////////////////////////
		void SetSelection(List<int> selection);
        /// <summary>
        /// The second list holds indices shown in the partial-selected state, separate from full
        /// selection.
        /// </summary>
        void SetSelection(List<int> selection, List<int> partialSelection);

		void SetRegionSelection(IEnumerable<GraphRegion> regionIndex);
        void DrawVarianceBarsThreshold(int t);

        /// <summary>
        /// When true, a click that hits no bar clears the current selection.
        /// </summary>
        bool EmptyClicksResetSelection { get; set; }
        void SetMiddleClickHandler(VoidCallback mch);

        /////////////////////////////////////////////////////////////
		// set values for graph canvas and get necessary scaling values.
		/////////////////////////////////////////////////////////////
		void SetSeriesXLabel(string label);
		void SetSeriesYLabel(string label);
		void SetSeriesX(List<GraphDataPoint> series);
        void SetSeriesY(List<GraphDataPoint> series);
        /// <summary>
        /// The nested overload carries several Y levels per bar, matching the level and levelval
        /// arguments of TooltipBarCallback.
        /// </summary>
        void SetSeriesY(List<List<GraphDataPoint>> series);
        /// <summary>
        /// bResetX decides whether X zoom is also reset along with the new Y zoom.
        /// </summary>
        void SetZoomY(float zoom, bool bResetX);
        void ZoomY(float zoomBy);
        void ZoomOutX();
        void ZoomInX();
        void SetMarkers(List<GraphMarker> markers);
        void SetBarTypes(List<BarTypeProperties> types);        //Need a list of these
        void ClearBarTypes();
        void SetRegions(List<GraphRegion> regions);
        void SetRegionBrushes(List<Brush> regionBrushes);
        void SetRegionStringCallback(TooltipRegionCallback callback);
        void SetBarStringCallback(TooltipBarCallback callback);
        void SetMarkerStringCallback(TooltipMarkerCallback callback);
        void SelectionModeZoom(bool bZoomMode);
        void SetClickHandler(VoidCallback clickHandler);
        event MouseEventHandler MouseClick;
    }
    

    public delegate void RangeCallback(int start, int end);
    /// <summary>
    /// Returns the tooltip text for a bar; the arrays give per-level values and bar types at that
    /// index.
    /// </summary>
    public delegate string TooltipBarCallback(int index, float yval, int level, float[] levelval, int[] typeval, float xval);
    public delegate string TooltipMarkerCallback(int index);
    public delegate string TooltipRegionCallback(int index);
    public delegate void VoidCallback();

    
    
}
