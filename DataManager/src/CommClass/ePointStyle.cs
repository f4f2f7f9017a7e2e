/*
 * Lists the marker shapes a plot's PlotSet can use. No member has an explicit value, so each
 * number is its position from zero: Cross is 0 and None is 8.
 */
namespace DataManager.CommClass
{
    /// <summary>
    /// Point (marker) style of one plot in GraphSet.
    /// </summary>
    public enum ePointStyle : int
    {
        /// <summary>
        /// Inserting or reordering members changes the number of every member after it.
        /// </summary>
        Cross,
        EmptyCircle,
        EmptyDiamond,
        EmptySquare,
        EmptyTriangleDown,
        EmptyTriangleLeft,
        EmptyTriangleRight,
        EmptyTriangleUp,
        None,
        Plus,
        SolidCircle,
        SolidDiamond,
        SolidSquare,
        SolidTriangleDown,
        SolidTriangleLeft,
        SolidTriangleRight,
        SolidTriangleUp
    }
}
