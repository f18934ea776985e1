/*
 * Pairs a persistent selection flag with a BrushAndPenCollection as timeline state.
 */
namespace PaCore.PaRoot.TimeLine
{
    using static Panels.TimelineView;

    public struct StateData
    {
        //persistent state item:
        public bool Selected;

        public BrushAndPenCollection BrushAndPens;
    }
}
