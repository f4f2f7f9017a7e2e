// Stand-in for the National Instruments Y axis caption orientation enum (VerticalCaptionOrientation), written from
// what the SolraTor code calls.
namespace NationalInstruments.UI
{
    public enum VerticalCaptionOrientation
    {
        BottomToTop,
        TopToBottom,
    }
}
