// Stand-in for the National Instruments annotation arrow head style enum (ArrowStyle), written from what the
// SolraTor code calls.
namespace NationalInstruments.UI
{
    public enum ArrowStyle
    {
        SolidTriangle,
    }
}
