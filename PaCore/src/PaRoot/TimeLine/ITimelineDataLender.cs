namespace PaCore.PaRoot.TimeLine
{
    using static PaCore.Panels.TimelineView;

    // To take advantage of the common data-transformation Xpress driven paradigm for proper rendering in the timeline, 
    // lenders lend data to the timeline through the Timeline's dealer interface. This is not a request/demand paradigm.
    //
    // Lenders submit draw requests to Xpresss layout, which in turn ensures that a WorkSetProcessed event occurs at the
    // appropriate time for the Lender to call back to Timeline and lend the data that the Lender produced. 
    //
    // Timeline "lends" the RenderData object, and receieves back "loaned data" from the lenders; so, the data 
    // it gets back is "lent" data - and the RenderData object is not just "returned" it is "loaned" back to timeline -
    // so we have, "lent" being applied to both the result of GetLoanData and RenderData - RenderData is the thing that 
    // we pass that is later loaned; GetLoanData returns that which the lender loaned.

    // Users of this interface must recognize that the lent data collection is reused; the loaned data
    // may only be accessed in the dynamic scope of the code executed by
    // Timeline.ITimelineDataBorrower (implemented in v4.0.0 by TimelineView)
    public interface ITimelineDataLender
    {
        /// <summary>
        /// The returned data belongs to the lender and stays valid only during the borrow callbacks
        /// of the current cycle.
        /// </summary>
        RenderData GetLoanData(TimelineConsts.RenderState in_State);
    }
}
