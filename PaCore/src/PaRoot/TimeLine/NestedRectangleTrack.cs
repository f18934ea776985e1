using System;
using System.Drawing;
using System.Windows.Forms;

using PaCore.PaRoot;
using PaCore.PaObjectModel;

namespace PaCore.PaRoot.TimeLine
{
    /// <summary>
    /// This class encapsulates a PaCore track that contains rectangular elements of varying widths and heights
    /// wherein these rectangles can be placed into a height layout by their depth parameter where any that conflict
    /// because of different levels with the same depth but overlapping times will be nested at a lower, or under,
    /// position.  These rectangles can be selected, if the element type allows.
    /// </summary>
    class NestedRectangleTrack : SelectableRectangleTrack, ITimelineDataLender
    {
        ///<summary>Provides com. engine syc.</summary>
        public Object m_SelectionLock = new Object();
        /// <summary>
        /// The constructor that creates this type of track and installs it's rendering panel.  In addition to
        /// the construction of a standard track, this constructor intalls a rendering panel with this classes'
        /// rendering parameters.
        /// </summary>
        /// 
        /// <param name="in_PaRoot">The owner of this track.</param>
        /// <param name="in_Document">The document associated with this tracks' data.</param>
        /// <param name="in_Timeline">The parent UI control for this track.</param>
        /// <param name="in_Handle">The square-bracketed handle to this track.</param>
        /// <param name="in_Id">The identifier of this track.</param>
        /// <param name="in_TrackId">A two 16 bit IDs combined into a 32 bit number so that the db query engine
        /// has easy access to all tracks in a PA or TAL file.</param>
        /// <param name="in_Width">The width of the track.</param>
        /// <param name="in_Depth">The depth of the track measured in number of nested rectangles possible.</param>
        /// <param name="in_Type">The type of this track which will define what it will display in terms of data.</param>
        public NestedRectangleTrack(PaRoot in_PaRoot, PaCoreDocument in_Document, PaCore.Panels.TimelineView in_Timeline,
            String in_Handle, String in_Id, UInt32 in_TrackId,
            int in_Width, int in_Depth, TrackType in_Type) : base(in_PaRoot, in_Document, in_Timeline,
                in_Handle, in_Id, in_TrackId, in_Width, in_Depth, in_Type)
        {
            // Construct the render panel for this track type and store it on base;
            m_RenderPanel = new NRTRenderPanel(this, new Point(TimelineConsts.TrackLabelWidth, 0), this.Size, in_TrackId);
            // The render panel starts at x = 150 so the first 150 pixels of the track stay free
            // for the track label, which is docked on the left.
            this.Controls.Add(m_RenderPanel);
        }

        /// <summary>
        /// This function simply dispatches the work to the encapsulated rendering panel.
        /// </summary>
        /// <param name="in_RenderDispatchInfo">A structure containing render parameters.</param>
        public override void Render(TimelineConsts.RenderDispatchInfo in_RenderDispatchInfo)
        {
            // Dispatch the work to the derived class
            NRTRenderPanel panel = m_RenderPanel as NRTRenderPanel;
            // m_RenderPanel is typed by the base class, so a panel of another type set elsewhere
            // is skipped rather than cast.
            if (panel != null)
            {
                panel.SetRenderData(in_RenderDispatchInfo);
            }
        }

        /// <summary>
        /// This function computes how much vertical space this track will require to present its data.  If stacking
        /// is turned on, a fixed height is used; otherwise the height grows by 15 pixels per nesting layer, never
        /// going below the fixed height.
        /// </summary>
        /// <returns>The track height this track would like to have from how it is being rendered. This information
        /// is used by the PaCore framework automated layout routines.</returns>
        protected override int ComputeHeight()
        {
            // The hard-coded height policy is:
            //  - if stacking is turned on always use 30 pixels of height
            //  - otherwise, start at the given height and add 15 pixels per nesting layer - this is 15 because it
            //      leave 5 pixels of space between layers - that gives us aesthetic.

            // NOTE: for the sake of having a first pass at a stacking user option this is implemented here.
            // we should consider a better strategy for making this hook in.
            int rval = 30;
            // With stacking on, the depth is ignored and every track gets the same 30 pixel
            // height.
            if (this.PaCoreDocument.ShowStackedTasks)
            {
                rval = 30;
            }
            else
            {
                // Worked example: depth 0 gives 20, raised to the 30 floor; depth 1 gives 35;
                // depth 3 gives 65.
                rval = (TrackDepth + 1) * 15 + 5;
                if (rval < 30)
                {
                    rval = 30;
                }
            }
            return rval;
        }


        /// <summary>
        /// This function returns data that this timeline track is currently holding to another timeline resource so
        /// that it may be searched efficiently.  This function has been snarfed from the PaTimelineView class in PA
        /// and placed here to set the stage for fixing selectable timeline data.  In PA, simply taking the data that
        /// the renderer was prepared proved to not be true control over what the user could select, but rather he
        /// could select data that had not been rendered.
        /// </summary>
        /// <param name="in_State">This is to the GetLoanDataFunction what the RenderState parameter was to the
        /// ComputeHeight function - this gives an indication of what the render data represents.</param>
        /// <returns>An object of the loaned data type that has a valid count if the data is still pertinent, or empty
        /// so that we detect this for stale data being returned.</returns>
        public RenderData GetLoanData(TimelineConsts.RenderState in_State)
        {
            // Only these two track types lend their data; every other type gets an empty
            // RenderData, and its count marks the loan as unusable.
            if (TrackType == TrackType.StateVisualization || TrackType == TrackType.TraceService)
            {
                return m_RenderPanel.GetRenderData(in_State);
            }
            else
            {
                return new RenderData(); // return empty rendering data;
            }
        }
    }
}
