// Stand-in for the National Instruments annotation marker shape enum (ShapeStyle), written from what the SolraTor
// code calls.
namespace NationalInstruments.UI
{
    public enum ShapeStyle
    {
        Oval,
    }
}
