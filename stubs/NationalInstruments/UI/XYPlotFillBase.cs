// Stand-in for the National Instruments plot fill base enum (XYPlotFillBase), written from what the SolraTor code
// calls.
namespace NationalInstruments.UI
{
    public enum XYPlotFillBase
    {
        Plot = 1,
    }
}
