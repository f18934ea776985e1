// Stand-in for the third-party RicherComponents library: the shared enums and the comparer interface
// that the tree-list callers name.
namespace RicherComponents.ControlsV4.Common
{
    public enum RCShadedColumnModes { None, rcSColNone = None }

    public enum GSortDirectionTypes { Ascending, Descending }

    public enum ItemComparerTypes { Text, Numeric, Custom }

    /// <summary>
    /// A column's own sorter: the list tells it the column and direction, then sorts nodes with Comparer.
    /// </summary>
    public interface IComparerHelper
    {
        int ColumnIndex { get; set; }
        GSortDirectionTypes SortDirection { get; set; }
        System.Collections.IComparer Comparer { get; }
    }
}

namespace RicherComponents.ControlsV4.ColumnStrips
{
    public enum SortTypes { Alphabetical }
}
