// Stand-in for the National Instruments plot point style enum (PointStyle), written from what the SolraTor code
// calls.
namespace NationalInstruments.UI
{
    public enum PointStyle
    {
        None,
        Cross,
        Plus,
        EmptyCircle,
        SolidCircle,
        EmptyDiamond,
        SolidDiamond,
        EmptySquare,
        SolidSquare,
        EmptyTriangleDown,
        SolidTriangleDown,
        EmptyTriangleLeft,
        SolidTriangleLeft,
        EmptyTriangleRight,
        SolidTriangleRight,
        EmptyTriangleUp,
        SolidTriangleUp,
    }
}
