/*
 * Defines two internal int-backed enums that name get-and-move orders and move directions, each
 * with fixed values.
 */
namespace syvoZa
{
    internal enum iterateGetMode : int
    {
        GetCurrentMoveNext = 0,
        IncrementThenGet = 1,
        DecrementThenGet = 2,
        GetCurrent = 3,
        GetCurrentMovePrev = 4,
    }

    internal enum iterateMoveMode : int
    {
        Increment = 0,
        Decrement = 1,
    }
}
