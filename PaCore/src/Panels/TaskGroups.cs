/*
 * Bar chart control for task groups. Each visible group becomes one bar whose height is its
 * Duration times 1000, and whose style is chosen by its color. SetColors builds the bar types:
 * index 0 is the default style, and each given color adds one more type plus an entry in a
 * color-to-index lookup that SetRenderData uses when it builds the series. Zoom and selection
 * calls are forwarded to the BarGraph, and tooltips read the owning BarChartPanel's data for the
 * hovered bar's index.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using PaCore.DataBase;
using zalreVik;
using PaCore.PaRoot;

namespace PaCore.Panels
{
    [GT.Test.Testable]
    public class TaskGroups : System.Windows.Forms.UserControl
    {
        #region constants
        /// <summary>
        /// Color of the default bar style. Every bar type, including the per-color ones, uses
        /// cSelectingBarColor when selected.
        /// </summary>
        static Color cDefaultBarColor = Color.FromArgb( 5, 5, 200 );
        static Color cSelectingBarColor = Color.FromArgb( 250, 220, 5 );

        const double cZoomDelay = 250;
        #endregion

        #region members
        Cursor m_cursorZoom = Cursors.Arrow;
        private System.ComponentModel.IContainer components;
        private BarGraph m_BarGraph;
        /// <summary>
        /// Maps a color to its bar type index; each SetColors call rebuilds it.
        /// </summary>
        private Dictionary<Color, int> m_BarSytleLUT = new Dictionary<Color, int>();

        private List<BarTypeProperties> m_BarTypes;

        private List<int> m_Selection = new List<int>();

        private BarChartPanel m_Parent;
        #endregion

        public TaskGroups( BarChartPanel in_Parent )
        {
            m_Parent = in_Parent;
            InitializeComponent();
            m_BarGraph.SetSeriesYLabel( "Serialized Traced Time (Milliseconds)" );
            m_BarGraph.SetBarStringCallback( barTooltipString );
            // Passing null leaves only the default bar type and an empty lookup.
            SetColors( null );
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only the container's components are disposed here; the base call disposes the child
            // controls.
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_BarGraph = new BarGraph();
            this.SuspendLayout();
            // 
            // barGraph
            // 
			this.m_BarGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_BarGraph.BackColor = System.Drawing.SystemColors.Control;
            this.m_BarGraph.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_BarGraph.GraphBackColor = System.Drawing.SystemColors.Control;
            this.m_BarGraph.Location = new System.Drawing.Point( 0, 0 );
            this.m_BarGraph.MarkerColor = System.Drawing.Color.FromArgb( 255, 128, 0 );
            this.m_BarGraph.Name = "barGraph";
            this.m_BarGraph.SelectionColor = System.Drawing.Color.FromArgb( 216, 237, 243 );
            this.m_BarGraph.Size = new System.Drawing.Size( 531, 193 );
            this.m_BarGraph.TabIndex = 0;
            this.m_BarGraph.VarianceColor = System.Drawing.Color.FromArgb( 192, 0, 0 );
            // 
            // TaskGroups
            // 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.m_BarGraph );
            this.Name = "Task Groups";
            this.Size = new System.Drawing.Size( 531, 193 );
            this.ResumeLayout( false );

        }

        #endregion

        #region PublicMethods
        public void SetSelectionListCallback( Action<List<int>> s )
        {
            m_BarGraph.SetSelectionListCallback( s );
        }

        public void SetColors( HashSet<Color> colors )
        {
            // Two colors, red and green, give the types "default", "barType1" and "barType2", and
            // map red to 1 and green to 2, in the order the HashSet returns them.
            m_BarTypes = new List<BarTypeProperties>( );
            m_BarSytleLUT.Clear( );
            BarTypeProperties props = new BarTypeProperties( );
            props.name = "default";
            props.normal = cDefaultBarColor;
            props.selected = cSelectingBarColor;
            m_BarTypes.Add( props );
            if ( colors != null )
            {
                int barIndex = 1;
                foreach ( Color color in colors )
                {
                    props = new BarTypeProperties();
                    props.name = "barType" + barIndex;
                    props.normal = color;
                    props.selected = cSelectingBarColor;
                    m_BarTypes.Add( props );
                    // The lookup is cleared above, so only colors from this set have an index.
                    m_BarSytleLUT[color] = barIndex;
                    barIndex++;
                }
            }
            // The old types are cleared before the new list is set.
            m_BarGraph.ClearBarTypes( );
            m_BarGraph.SetBarTypes( m_BarTypes );
        }

        public void SetRenderData(List<TaskGroupData> renderData, HashSet<string> visibleTaskGroups )
        {

            List<GraphDataPoint> xlist = new List<GraphDataPoint>();
            List<GraphDataPoint> ylist = new List<GraphDataPoint>();
            
            // Groups not named in visibleTaskGroups get no bar. The X and Y lists stay parallel,
            // with one point each per visible group.
            foreach ( TaskGroupData data in renderData )
            {
                if ( visibleTaskGroups.Contains( data.Name ))
                {
                    GraphDataPoint xpoint = new GraphDataPoint();
                    // Each bar has an X value of 1.
                    xpoint.dataValue = 1.0f;
                    xlist.Add( xpoint );

                    GraphDataPoint ypoint = new GraphDataPoint();
                    // A Duration of 0.0025 gives a bar value of 2.5.
                    ypoint.dataValue = (float)data.Duration * 1000.0f;
                    // When a color is not in the lookup, no type is assigned to the point.
                    if (m_BarSytleLUT.ContainsKey(data.Color))
                    {
                        ypoint.type = m_BarSytleLUT[data.Color];
                    }

                    ylist.Add( ypoint );
                }                
            }
            m_BarGraph.SetSeriesX( xlist );
            m_BarGraph.SetSeriesY( ylist );
        }

        public List<int> Selection
        {
            set
            {
                // Keeps the caller's list by reference and passes it on to the graph.
                m_Selection = value;
                m_BarGraph.SetSelection( m_Selection );
            }
            get
            {
                return m_Selection;
            }
        }

        public void YScaleDec( )
        {
            // Shrinks the Y scale by a factor of 1/1.20, about 0.833.
            m_BarGraph.ZoomY( 1.0f / 1.20f );
        }

        public void YScaleInc( )
        {
            // Enlarges the Y scale by a factor of 1.25.
            m_BarGraph.ZoomY( 1.25f );
        }

        public void XScaleDec( )
        {
            m_BarGraph.ZoomOutX( );
        }

        public void XScaleInc( )
        {
            m_BarGraph.ZoomInX( );
        }

        public void ResetZoom( )
        {
            // Sets only the Y zoom back to 1; the X zoom is not changed here.
            m_BarGraph.SetZoomY( 1f, true );
        }
        #endregion

        private string barTooltipString( int index, float yval, int level, float[] segmentVal, int[] segmentTypes, float xval )
        {
            // Looks up the group's data by bar index. The ID line shows that index, and Wall Time
            // is EndTime minus StartTime; both times are formatted with their units.
            TaskGroupData entry = m_Parent.GetToolTipData( index );
            return string.Format( "Task Group: {0}\r\nID: {1}\r\nWall Time: {2}\r\nSerialized Traced: {3}",
                entry.Name, index, 
                m_Parent.m_Document.TimeUnitFormatter.ToStringWithUnit( entry.EndTime - entry.StartTime ),
                m_Parent.m_Document.TimeUnitFormatter.ToStringWithUnit( entry.Duration ) );
        }

        private void SetDetailBarTypes()
        {
            m_BarGraph.ClearBarTypes();
            m_BarGraph.SetBarTypes( m_BarTypes );
        }
    }
}
