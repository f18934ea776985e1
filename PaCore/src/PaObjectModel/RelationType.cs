/*
 * Relation kinds that fit in one byte: IsDependentOn is 8, the members after it count up to 16,
 * and All is 255.
 */
namespace PaCore.PaObjectModel
{
    public enum RelationType
    {
        All = byte.MaxValue,
        NullRelation = 0,

        // 1-7 handled in FlowArrow2.h
        IsDependentOn = 1 << 3,
        IsSiblingOf,
        IsParentOf,
        IsContinuationOf,
        IsChildOf,
        IsContinuedBy,
        IsPredecessorTo,
        RelTaskGroupChildren,
        RelTaskGroupTaskGroup,
    }
}
