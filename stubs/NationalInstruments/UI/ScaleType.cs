// Stand-in for the National Instruments axis scale type enum (ScaleType), written from what the SolraTor code calls.
namespace NationalInstruments.UI
{
    public enum ScaleType
    {
        Linear,
        Logarithmic,
    }
}
