// Stand-in for the National Instruments plot line style enum (LineStyle), written from what the SolraTor code calls.
namespace NationalInstruments.UI
{
    public enum LineStyle
    {
        None,
        Solid,
        Dash,
        Dot,
        DashDot,
        DashDotDot,
    }
}
