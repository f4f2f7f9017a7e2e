// Stand-in for the National Instruments plot fill mode enum (PlotFillMode), written from what the SolraTor code
// calls.
namespace NationalInstruments.UI
{
    public enum PlotFillMode
    {
        Fill = 1,
    }
}
