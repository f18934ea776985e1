namespace PaCore.PaRoot.TimeLine
{
    using static PaCore.Panels.TimelineView;

    // Since the Timeline is just an agent to manage the submission of render requests, and the coalescing of data
    // sent to the Timeline by the data lenders, the TimelineView panel must borrow the finished data from the Timeline
    // at an appropriate point. This can be done with an event,'s C# -> C++ layer overhead is high.
    // 
    // But, all HW-Lender panels have to render at the same time order the Xpress library - so, we have to wait
    // until the slowest lender becomes ready to render before the fast subscribers can get their data.
    // So, we opt for borrowership - lenders let the borrowers borrow their data - Timeline let's the lenders know 
    // that the render cycle has started. So, a Lender that ignores a LoansBeginning would be both a lender and 
    // a borrower but not participate in the render cycle.
    //
    // Lenders offer loans to the Timeline; the Timeline offers its borrowers the lent data - the Timeline acts as 
    // a main agent of data managemnet and is central to the process of co-ordinating data lending and consitent rendering.
    public interface ITimelineDataBorrower
    {
        /// <summary>
        /// Called before any BorrowData of a render cycle; the dispatch info identifies the cycle.
        /// </summary>
        void LoansBeginning(TimelineConsts.RenderDispatchInfo in_RenderDispatchInfo);

        //See ITimelineDataLender for a description of the purpose of the RenderData argument here.
        void BorrowData(RenderData in_RenderData, TimelineConsts.RenderDispatchInfo in_RenderDispatchInfo);

        /// <summary>
        /// After this call, lent data must not be touched again, since the collection is reused.
        /// </summary>
        void LoansEnding(TimelineConsts.RenderDispatchInfo in_RenderDispatchInfo);
    }
}
